/*
 * Runs a small window that uploads a chosen .hex firmware file to a USB-serial board by running
 * avrdude through cmd.exe. At startup the constructor fills the firmware list from the firmware
 * folder, scans the devices already present once to record the board's COM port in USBDradeto, and
 * sets the status button. The Load handler then starts two WMI watchers that keep USBDradeto
 * current as devices come and go, and checks for the serial driver. The upload handler reads
 * USBDradeto and the combo box at click time, runs the tool on a worker thread, and posts each UI
 * change from that thread back with BeginInvoke. Four docked panels share one form, and the
 * ChangeTo methods switch between them while keeping the status label and progress bar in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MiteRen
{
    public class MiteRen : Form
    {
        //-----------------------------------------------------------------------------------------
        #region String
        private string v_window_text                    = "MiteRen (update version ";
        /// <summary>
        /// Used as the whole title when the combo box holds only the placeholder, so no version
        /// suffix or parenthesis is shown.
        /// </summary>
        private string v_window_text_no_version         = "MiteRen";
        /// <summary>
        /// Shown by CheckDriverExist in an OK/Cancel box when the driver query finds nothing.
        /// </summary>
        private string v_install_driver_message         = "Dradeto driver's need to be installed";
        private string v_install_driver_title           = "Driver";
        /// <summary>
        /// RefreshUSBDeviceLabel picks this or the next string from USBDradeto.IsConnected().
        /// </summary>
        private string v_NoPortDetected                 = "Dradeto Undetected";
        private string v_PortDetected                   = "Dradeto Detected";
        /// <summary>
        /// Besides being displayed, ChangeToMainPanel compares the label against this text to tell
        /// that an upload is still running.
        /// </summary>
        private string v_Loading                        = "Uploading...";

        /// <summary>
        /// Acts as a sentinel. The upload, title and error logic compare cmbFirmwareVersion.Text
        /// with this string instead of checking the item count.
        /// </summary>
        private string v_NoFirmwareListed               = "No firmware listed";
        private string v_NoFirmwareDetected             = "No firmware available to upload";
        /// <summary>
        /// RefreshUSBDeviceLabel hides the status label while it shows this text, so the error
        /// clears on the next device event.
        /// </summary>
        private string v_NoDradetoDetected               = "Dradeto not detected";
        private string v_ErrorCOMPort                   = "Valid COM port must be selected";
        /// <summary>
        /// ChangeToMainPanel keys on this exact text to re-enable the upload button and re-attach
        /// its hover handlers.
        /// </summary>
        private string v_UpdateFailure                  = "ERROR. PLEASE REVIEW SETUP";
        private string v_UpdateSuccess                  = "Firmware uploaded successfully!";
        #endregion
        //-----------------------------------------------------------------------------------------
        #region Path
        private string v_Web_main_page                  = "https://vendor.example/";
        private string v_Web_update_page                = "https://vendor.example/billieupdate/";
        /// <summary>
        /// Built once, from the working directory at construction, so the folder that gets listed
        /// depends on where the program was started.
        /// </summary>
        private string v_FirmwareDirPath                = Directory.GetCurrentDirectory() + "/firmware";
        private string v_DriverDirPath                  = Directory.GetCurrentDirectory() + "/driver/";
        /// <summary>
        /// Launched only if this file exists under v_DriverDirPath; otherwise accepting the driver
        /// prompt does nothing.
        /// </summary>
        private string v_DriverInstallerName            = "CH34x_Install_Windows_v3_4.exe";
        private string v_FontDirPath                    = Directory.GetCurrentDirectory() + "/font/";
        private string v_FontFileName                   = "Poppins-Regular.ttf";
        #endregion
        //-----------------------------------------------------------------------------------------
        #region Class
        private USBDevice USBDradeto                     = new USBDevice();
        /// <summary>
        /// Kept as a field so the font files stay loaded while controls use them; Dispose releases
        /// it.
        /// </summary>
        private PrivateFontCollection privateFontCollection;
        /// <summary>
        /// Both watchers are created in the Load handler and stopped in Dispose.
        /// </summary>
        private ManagementEventWatcher watcher;
        private ManagementEventWatcher removeWatcher;
        #endregion
        //-----------------------------------------------------------------------------------------
        #region Constant
        private string v_DradetoPortName                 = "USB-SERIAL CH340";
        /// <summary>
        /// Compared with Win32_SystemDriver.Name in CheckDriverExist's query.
        /// </summary>
        private string v_Driver_Name                    = "CH341SER_A64";
        #endregion
        //-----------------------------------------------------------------------------------------
        private Color v_Error_Color                     = Color.FromArgb(210, 30, 30);
        private Color v_Success_Color                   = Color.FromArgb(80, 160, 0);
        /// <summary>
        /// RefreshUSBDeviceLabel uses this color for both the detected and undetected texts.
        /// </summary>
        private Color v_Default_Color                   = Color.White;
        //-----------------------------------------------------------------------------------------
        public MiteRen()
        {
            // InitializeComponent must run first because every later call touches controls it
            // creates.
            InitializeComponent();
            // Setting SelectedIndex inside this call raises SelectedIndexChanged, which also sets
            // the window title.
            RefreshFirmwareVersionComboBox();
            // The one-time scan runs before the label refresh so the first label already reflects
            // a board that was plugged in before launch.
            CheckUSBBilleDevices();
            RefreshUSBDeviceLabel();
            // Runs last so the font swap reaches every control the designer added.
            AssignFontToAllForm();
        }

        //-----------------------------------------------------------------------------------------
        #region Function
        #region Variable Function
        //---------------------------------
        private void BtnWhite_MouseEnter(object sender, EventArgs e)
        {
            // The cast assumes these handlers are wired only to Buttons, which holds for the
            // designer wiring shown.
            Button btn = (Button)sender;

            btn.BackgroundImage = Properties.Resources.button_white_hover;
            btn.ForeColor = Color.Black;
        }
        //---------------------------------
        private void BtnWhite_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            btn.BackgroundImage = Properties.Resources.button_white;
            btn.ForeColor = Color.White;
        }
        //---------------------------------
        private void BtnOrange_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // The upload handler detaches this pair while an upload runs, so the disabled button
            // keeps its plain look. On the failure path ChangeToMainPanel attaches them again.
            btn.BackgroundImage = Properties.Resources.button_orange_hover;
            btn.ForeColor = Color.Black;
        }
        //---------------------------------
        private void BtnOrange_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            btn.BackgroundImage = Properties.Resources.button_orange;
            btn.ForeColor = Color.White;
        }
        //---------------------------------
        private void BtnSetting_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            btn.BackgroundImage = Properties.Resources.button_setting_hover;
        }
        //---------------------------------
        private void BtnSetting_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            btn.BackgroundImage = Properties.Resources.button_setting;
        }
        //---------------------------------
        private void BtnBackgroundIcon_Click(object sender, EventArgs e)
        {
            Process.Start(v_Web_main_page);
        }
        //---------------------------------
        private void BtnReadUpdGuide_Click(object sender, EventArgs e)
        {
            Process.Start(v_Web_update_page);
        }
        //---------------------------------
        private async void BtnSendCmd_ClickAsync(object sender, EventArgs e)
        {
            // The port comes from USBDradeto at click time, so a device plugged in after startup is
            // picked up. The firmware path is appended below only after the checks pass.
            string strCmdTxt = "avrdude -u -c arduino -p m328p -P " + USBDradeto.GetComPort() + " -b 115200 -U flash:w:";

            // Left empty when only the placeholder is listed; the Length test below treats empty
            // as "no firmware".
            string v_SendFirmware = "";

            if (cmbFirmwareVersion.Text != v_NoFirmwareListed)
            {
                // The cast holds because, apart from the placeholder string, the list holds only
                // ComboBoxItem entries. Value is the real file name, ending in ".hex".
                v_SendFirmware = ((ComboBoxItem)cmbFirmwareVersion.SelectedItem).Value;               
            }

            // Both a file and a known port are required. If either is missing, the else branch
            // reports the first problem it finds.
            if (v_SendFirmware.Length != 0 && USBDradeto.GetComPort() != null)
            {
                string currentPath = Directory.GetCurrentDirectory();
                // For a Value of "fw_1.3.ino.hex" this appends
                // `"<cwd>\firmware\fw_1.3.ino.hex":a`. The quotes keep a path with spaces as one
                // argument, and ":a" asks avrdude to detect the file format.
                strCmdTxt = strCmdTxt + '"' + currentPath + "\\firmware\\" + v_SendFirmware + "\":a";

                // When checked, the command is only shown and written to the console, never run.
                // The "/k " prefix affects only the displayed text.
                if (chkHideCmdPrompt.Checked)
                {
                    strCmdTxt = "/k " + strCmdTxt;
                    System.Windows.Forms.MessageBox.Show(strCmdTxt, "Command Not Sent", MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                    Console.WriteLine(strCmdTxt);
                }
                else //SEND COMMAND
                {
                    // Disabling the button blocks a second upload. It is enabled again only from
                    // ChangeToMainPanel's failure branch.
                    btnSendCmd.Enabled = false;
                    btnSendCmd.MouseEnter -= new EventHandler(BtnOrange_MouseEnter);
                    btnSendCmd.MouseLeave -= new EventHandler(BtnOrange_MouseLeave);

                    // Awaiting the worker keeps the form responsive while avrdude runs. Nothing in
                    // this lambda touches controls directly.
                    await Task.Run(() =>
                    {
                        Process process = new Process();
                        ProcessStartInfo startInfo = new ProcessStartInfo();

                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.FileName = "cmd.exe";
                        startInfo.Arguments = "/c " + strCmdTxt + " && exit";
                        process.StartInfo = startInfo;
                        process.StartInfo.UseShellExecute = false;
                        // Output is redirected so it can be echoed to the console, and
                        // CreateNoWindow keeps the console window from appearing.
                        process.StartInfo.RedirectStandardOutput = true;
                        process.StartInfo.CreateNoWindow = true;
                        process.Start();

                        // The form's controls belong to the UI thread, so this status change is
                        // posted to it rather than set from the worker.
                        this.BeginInvoke(new Action(() =>
                                {
                                    lblLoadingStatus.Text = v_Loading;
                                    lblLoadingStatus.ForeColor = Color.White;
                                    lblLoadingStatus.Visible = true;
                                }
                        ));

                        // ReadToEnd blocks until the tool closes its output. Draining the pipe
                        // before WaitForExit keeps the child from stalling on a full output
                        // buffer.
                        Console.WriteLine(process.StandardOutput.ReadToEnd());
                        process.WaitForExit();

                        // Success is judged only by cmd.exe's exit code; the text that was read is
                        // not inspected.
                        if (process.ExitCode == 0)
                        {
                            this.BeginInvoke(new Action(() =>
                                {
                                    // This loop runs on the UI thread after the upload has ended.
                                    // It adds Maximum single steps with a 5 ms sleep each, so a
                                    // Maximum of 100 would hold the UI for about half a second.
                                    for (int i = 0; i < progressBar.Maximum; i++)
                                    {
                                        progressBar.Value += 1;
                                        System.Threading.Thread.Sleep(5);
                                    }
                                }
                            ));

                            // Callbacks posted with BeginInvoke run in order, so the success panel
                            // appears only after the bar-fill callback has finished.
                            this.BeginInvoke(new Action(() =>
                                {
                                    ChangeToSuccessPanel();
                                }
                            ));
                        }
                        else
                        {
                            this.BeginInvoke(new Action(() =>
                                {
                                    ChangeToErrorPanel();
                                }
                            ));
                        }
                        // Disposed only after ExitCode has been read, since ExitCode needs the
                        // live Process object.
                        process.Dispose();
                    });
                }
            }
            else
            {
                // The checks run in order: a missing firmware list first, then a disconnected
                // device. Only a connected device with a null port reaches v_ErrorCOMPort.
                string v_ShowErrorMessage = "";

                if (cmbFirmwareVersion.Text == v_NoFirmwareListed)
                {
                    v_ShowErrorMessage = v_NoFirmwareDetected;
                }
                else if (!USBDradeto.IsConnected())
                {
                    v_ShowErrorMessage = v_NoDradetoDetected;
                }
                else
                {
                    v_ShowErrorMessage = v_ErrorCOMPort;
                }

                lblLoadingStatus.Text = v_ShowErrorMessage;
                lblLoadingStatus.ForeColor = Color.White;
                lblLoadingStatus.Visible = true;
            }
        }
        //---------------------------------
        private void BtnRefresh_Click(object sender, EventArgs e)
        {  
            RefreshFirmwareVersionComboBox();
        }
        //---------------------------------
        private void btnRetry_Click(object sender, EventArgs e)
        {
            ChangeToMainPanel();
        }
        //---------------------------------
        private void btnQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //---------------------------------
        private void btnSetting_Click(object sender, EventArgs e)
        {
            ChangeToSettingPanel();
        }
        //---------------------------------
        private void btnQuitOption_Click(object sender, EventArgs e)
        {
            ChangeToMainPanel();
        }
        //---------------------------------
        private void cmbFirmwareVersion_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The title shows the display text from its first digit to the end. For example,
            // "Dradeto 1.3" gives "1.3", while text with no digit gives an empty version.
            if (cmbFirmwareVersion.Text != v_NoFirmwareListed)
            {
                string version = "";
                // -1 means no digit has been seen yet. The first digit fixes where the copied text
                // starts.
                int start_segment = -1;

                for (int i = 0; i < cmbFirmwareVersion.Text.Length; i++)
                {
                    if (start_segment == -1)
                    {
                        if (Char.IsDigit(cmbFirmwareVersion.Text[i]))
                        {
                            start_segment = i;
                            version += cmbFirmwareVersion.Text[i].ToString();
                        }
                    }
                    else
                    {
                        // Once start_segment is set this test is always true, so every later
                        // character, digit or not, is copied.
                        if (i >= start_segment)
                        {
                            version += cmbFirmwareVersion.Text[i].ToString();
                        }
                    }
                }
                // The ")" closes the parenthesis that v_window_text leaves open.
                this.Text = v_window_text + version + ")";
            }
            else
            {
                this.Text = v_window_text_no_version;
            }
        }
        //---------------------------------
        private void BackgroundUSBDetection(object sender, EventArgs e)
        {
            // "WITHIN 2" makes WMI poll every 2 seconds, so an arrival can be reported up to about
            // that late. Every new PnP entity matches, and the handler filters by caption.
            watcher = new ManagementEventWatcher(
                new WqlEventQuery("SELECT * FROM __InstanceCreationEvent " + "WITHIN 2 " +
                "WHERE TargetInstance ISA 'Win32_PnPEntity'"));
            watcher.EventArrived += new EventArrivedEventHandler(USBDeviceInsertedEvent);
            watcher.Start();

            removeWatcher = new ManagementEventWatcher(
                new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent " + "WITHIN 2 " +
                "WHERE TargetInstance ISA 'Win32_PnPEntity'"));
            removeWatcher.EventArrived += new EventArrivedEventHandler(USBDeviceRemovedEvent);
            removeWatcher.Start();

            // Runs after both watchers have started. Its modal prompt can appear while the form is
            // still loading.
            CheckDriverExist();
        }
        //---------------------------------
        private void USBDeviceInsertedEvent(object sender, EventArrivedEventArgs e)
        {
            // WMI raises this event off the UI thread, which is why the label refresh at the end
            // is posted with BeginInvoke.
            ManagementBaseObject instance = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            PropertyDataCollection properties = instance.Properties;

            foreach (PropertyData property in properties)
            {
                if (property.Name == "Caption")
                {
                    string caption = (string)property.Value;

                    if (caption != null)
                    {
                        if (caption.Contains(v_DradetoPortName))    //Check if device name contains USB-SERIAL CH340
                        {
                            // Takes the text after the first '(' and drops its last character. A
                            // caption ending in "(COM3)" gives "COM3)", then "COM3".
                            string comPortString = caption.Split('(')[1];
                            comPortString = comPortString.Substring(0, comPortString.Length - 1);
                            USBDradeto.ConnectDevice("Dradeto", comPortString);
                        }
                    }
                }
            }

            // Posted for every arrival, matching or not, so the label is also refreshed by
            // unrelated devices.
            this.BeginInvoke(new Action(() =>
                {
                    RefreshUSBDeviceLabel();
                }
            ));
        }
        //---------------------------------
        private void USBDeviceRemovedEvent(object sender, EventArrivedEventArgs e)
        {
            ManagementBaseObject instance = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            PropertyDataCollection properties = instance.Properties;

            foreach (PropertyData property in properties)
            {
                if (property.Name == "Caption")
                {
                    string caption = (string)property.Value;

                    if (caption != null)
                    {
                        if (caption.Contains(v_DradetoPortName))    //Check if device name contains USB-SERIAL CH340
                        {
                            // Any removed entity whose caption contains the name disconnects
                            // USBDradeto; the port is not compared.
                            USBDradeto.DisconnectDevice();
                        }
                    }
                }
            }

            this.BeginInvoke(new Action(() =>
                {
                    RefreshUSBDeviceLabel();
                }
            ));
        }
        #endregion
        //-----------------------------------------------------------------------------------------
        #region Not Variable Function
        //---------------------------------
        private void RefreshFirmwareVersionComboBox()
        {
            if (Directory.Exists(v_FirmwareDirPath))
            {
                // GetFiles returns full paths, and the name helpers below reduce each one to its
                // file name.
                string[] v_FilesName = Directory.GetFiles(v_FirmwareDirPath);
                cmbFirmwareVersion.Items.Clear();
                List<ComboBoxItem> v_ComboBoxItems = new List<ComboBoxItem>();
                foreach (var item in v_FilesName)
                {
                    // The comparison is case-sensitive, so a file ending in ".HEX" is not listed.
                    if (Path.GetExtension(v_FirmwareDirPath + item) == ".hex")
                    {
                        ComboBoxItem v_Item = new ComboBoxItem();
                        String v_NoExtensionFileName = Path.GetFileNameWithoutExtension(item);
                        // Value keeps the on-disk file name for the upload command, while Text
                        // below becomes the display form.
                        v_Item.Value = v_NoExtensionFileName + ".hex";
                        //Trim ".ino" with only one file
                        if (v_NoExtensionFileName.Contains(".ino")) 
                        {
                            // This removes the last four characters, on the assumption that ".ino"
                            // ends the name, as in "Dradeto_1.3.ino.hex" which is shown as "Dradeto
                            // 1.3".
                            v_NoExtensionFileName = v_NoExtensionFileName.Substring(0, v_NoExtensionFileName.Length - 4);
                        }
                        //Proper Filename Style
                        v_NoExtensionFileName = v_NoExtensionFileName.Replace('_', ' ');
                        v_Item.Text = v_NoExtensionFileName;
                        v_ComboBoxItems.Add(v_Item);
                    }
                }

                // Reverses the listing order. When GetFiles returns names in ascending order, the
                // last-named file comes first and becomes the default selection.
                v_ComboBoxItems.Reverse();
                foreach (var item in v_ComboBoxItems)
                {
                    cmbFirmwareVersion.Items.Add(item);
                }

                // The placeholder keeps the list non-empty so SelectedIndex = 0 below stays valid.
                if (cmbFirmwareVersion.Items.Count == 0)
                {
                    cmbFirmwareVersion.Items.Add(v_NoFirmwareListed);
                }
            }
            else
            {
                // Creating the missing folder means a later Refresh lists it instead of taking
                // this branch again.
                Directory.CreateDirectory(v_FirmwareDirPath);
                cmbFirmwareVersion.Items.Clear();
                cmbFirmwareVersion.Items.Add(v_NoFirmwareListed);
            }
            // This triggers cmbFirmwareVersion_SelectedIndexChanged, which rewrites the window
            // title from the new selection.
            cmbFirmwareVersion.SelectedIndex = 0;
        }
        //---------------------------------
        private void RefreshUSBDeviceLabel()
        {
            if (USBDradeto.IsConnected())
            {
                btnCOMPort.Text = v_PortDetected;
                btnCOMPort.ForeColor = v_Default_Color;
            }
            else
            {
                btnCOMPort.Text = v_NoPortDetected;
                btnCOMPort.ForeColor = v_Default_Color;
            }

            // Only the "not detected" error is cleared here; other status texts are left as they
            // are.
            if(lblLoadingStatus.Text == v_NoDradetoDetected)
            {
                lblLoadingStatus.Visible = false;
            }
        }
        //---------------------------------
        private void CheckUSBBilleDevices()
        {
            ManagementObjectCollection collection;
            // The using block disposes the searcher, while the collection is disposed by hand
            // after the loop.
            using (var searcher = new ManagementObjectSearcher("Select * From Win32_PnPEntity"))
            {
                collection = searcher.Get();
            }

            foreach (var device in collection)
            {
                string caption = (string)device.GetPropertyValue("Caption");
                if (caption != null)
                {
                    if (caption.Contains(v_DradetoPortName))
                    {
                        string comPortString = caption.Split('(')[1];
                        comPortString = comPortString.Substring(0, comPortString.Length - 1);
                        // ConnectDevice is called once for each matching device, in enumeration
                        // order.
                        USBDradeto.ConnectDevice("Dradeto", comPortString);
                    }
                }
            }
            collection.Dispose();
        }
        //---------------------------------
        private void CheckDriverExist()
        {
            // The query string is assembled from the constant v_Driver_Name.
            ManagementObjectSearcher finder = new ManagementObjectSearcher("Select * From Win32_SystemDriver Where Name = '" + v_Driver_Name + "'");
            ManagementObjectCollection drivers = finder.Get();
            finder.Dispose();
            // Reading Count makes the collection enumerate the query results.
            if (drivers.Count == 0)
            {
                if (MessageBox.Show(v_install_driver_message, v_install_driver_title, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    if (File.Exists(v_DriverDirPath + v_DriverInstallerName))
                    {
                        Process.Start(v_DriverDirPath + v_DriverInstallerName);
                    }
                }
            }
            drivers.Dispose();
        }
        //---------------------------------
        private void ChangeToMainPanel()
        {
            panelMainPage.Visible = true;
            panelErrorPage.Visible = false;
            panelSuccessPage.Visible = false;
            panelSettingPage.Visible = false;

            // The label text decides how the main page is restored: kept while uploading, fully
            // reset after a failure, otherwise cleared.
            if (lblLoadingStatus.Text == v_Loading)
            {
                lblLoadingStatus.Visible = true;
            }
            else if(lblLoadingStatus.Text == v_UpdateFailure)
            {
                // The failure reset restores the button's state, cursor and hover handlers and
                // zeroes the bar, undoing what the upload handler did.
                lblLoadingStatus.Text = "";
                lblLoadingStatus.ForeColor = Color.White;
                lblLoadingStatus.Visible = false;
                btnSendCmd.Cursor = Cursors.Hand;
                btnSendCmd.Enabled = true;
                btnSendCmd.MouseEnter += new EventHandler(BtnOrange_MouseEnter);
                btnSendCmd.MouseLeave += new EventHandler(BtnOrange_MouseLeave);
                progressBar.Value = 0;
            }
            else
            {
                lblLoadingStatus.Text = "";
                lblLoadingStatus.ForeColor = Color.White;
                lblLoadingStatus.Visible = false;
            }
            // The settings page hides the bar, so each return to the main page makes it visible
            // again.
            progressBar.Visible = true;
        }
        //---------------------------------
        private void ChangeToErrorPanel()
        {
            panelErrorPage.Visible = true;
            panelMainPage.Visible = false;
            panelSuccessPage.Visible = false;
            panelSettingPage.Visible = false;

            // This text is what ChangeToMainPanel checks for when Retry is pressed.
            lblLoadingStatus.Text = v_UpdateFailure;
            lblLoadingStatus.ForeColor = Color.White;
            lblLoadingStatus.Visible = true;
            progressBar.Visible = true;
        }        
        //---------------------------------
        private void ChangeToSuccessPanel()
        {
            panelSuccessPage.Visible = true;
            panelMainPage.Visible = false;
            panelErrorPage.Visible = false;
            panelSettingPage.Visible = false;

            lblLoadingStatus.Text = v_UpdateSuccess;
            lblLoadingStatus.ForeColor = Color.White;
            lblLoadingStatus.Visible = true;
            progressBar.Visible = true;
        }
        //---------------------------------
        private void ChangeToSettingPanel()
        {
            panelSettingPage.Visible = true;
            panelMainPage.Visible = false;
            panelErrorPage.Visible = false;
            panelSuccessPage.Visible = false;

            // The status label and bar sit on the form above the panels, so the settings page
            // hides them explicitly.
            lblLoadingStatus.Visible = false;
            progressBar.Visible = false;
        }
        //---------------------------------
        private void AssignFontToAllForm()
        {
            // The collection is created even when the font file is missing, so Dispose never finds
            // the field null.
            privateFontCollection = new PrivateFontCollection();
            if (File.Exists(v_FontDirPath + v_FontFileName))
            {
                // Only one file is added, so Families[0] below is that file's family.
                privateFontCollection.AddFontFile(v_FontDirPath + v_FontFileName);

                // Only top-level controls and the direct children of the four panels are covered.
                // Each keeps its size, and new Font(family, size) gives the regular style.
                foreach (Control c in this.Controls)
                    c.Font = new Font(privateFontCollection.Families[0], c.Font.Size);

                foreach (Control c in panelMainPage.Controls)
                    c.Font = new Font(privateFontCollection.Families[0], c.Font.Size);

                foreach (Control c in panelErrorPage.Controls)
                    c.Font = new Font(privateFontCollection.Families[0], c.Font.Size);

                foreach (Control c in panelSuccessPage.Controls)
                    c.Font = new Font(privateFontCollection.Families[0], c.Font.Size);

                foreach (Control c in panelSettingPage.Controls)
                    c.Font = new Font(privateFontCollection.Families[0], c.Font.Size);
            }
        }
        #endregion
        #endregion
        //-----------------------------------------------------------------------------------------
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check keeps the call from
            // running on null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Stopped here, as their handlers BeginInvoke on this form.
                watcher?.Stop();
                removeWatcher?.Stop();
            }
            base.Dispose(disposing);
            // Released only once the controls that use its fonts are gone.
            if (disposing)
                privateFontCollection.Dispose();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiteRen));
            this.btnBackgroundIcon = new System.Windows.Forms.Button();
            this.lblLoadingStatus = new System.Windows.Forms.Label();
            this.progressBar = new ProgressBarDesign();
            this.panelMainPage = new CustomPanel();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnReadUpdGuide = new System.Windows.Forms.Button();
            this.btnCOMPort = new System.Windows.Forms.Button();
            this.btnSendCmd = new System.Windows.Forms.Button();
            this.panelSettingPage = new CustomPanel();
            this.chkHideCmdPrompt = new System.Windows.Forms.CheckBox();
            this.btnQuitOption = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cmbFirmwareVersion = new System.Windows.Forms.ComboBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panelSuccessPage = new CustomPanel();
            this.btnQuit = new System.Windows.Forms.Button();
            this.panelErrorPage = new CustomPanel();
            this.btnRetry = new System.Windows.Forms.Button();
            this.panelMainPage.SuspendLayout();
            this.panelSettingPage.SuspendLayout();
            this.panelSuccessPage.SuspendLayout();
            this.panelErrorPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBackgroundIcon
            // 
            this.btnBackgroundIcon.BackColor = System.Drawing.Color.Transparent;
            this.btnBackgroundIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBackgroundIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackgroundIcon.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnBackgroundIcon.FlatAppearance.BorderSize = 0;
            this.btnBackgroundIcon.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackgroundIcon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackgroundIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackgroundIcon.ForeColor = System.Drawing.Color.Transparent;
            this.btnBackgroundIcon.Location = new System.Drawing.Point(173, 33);
            this.btnBackgroundIcon.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackgroundIcon.Name = "btnBackgroundIcon";
            this.btnBackgroundIcon.Size = new System.Drawing.Size(145, 164);
            this.btnBackgroundIcon.TabIndex = 0;
            this.btnBackgroundIcon.UseVisualStyleBackColor = false;
            this.btnBackgroundIcon.Click += new System.EventHandler(this.BtnBackgroundIcon_Click);
            // 
            // lblLoadingStatus
            // 
            this.lblLoadingStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingStatus.CausesValidation = false;
            this.lblLoadingStatus.Font = new System.Drawing.Font("Poppins", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadingStatus.ForeColor = System.Drawing.Color.White;
            this.lblLoadingStatus.Location = new System.Drawing.Point(68, 418);
            this.lblLoadingStatus.Name = "lblLoadingStatus";
            this.lblLoadingStatus.Size = new System.Drawing.Size(355, 34);
            this.lblLoadingStatus.TabIndex = 23;
            this.lblLoadingStatus.Text = "Waiting...";
            this.lblLoadingStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoadingStatus.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Black;
            this.progressBar.Location = new System.Drawing.Point(68, 454);
            this.progressBar.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(355, 28);
            this.progressBar.TabIndex = 24;
            // 
            // panelMainPage
            // 
            this.panelMainPage.BackColor = System.Drawing.Color.Transparent;
            this.panelMainPage.Controls.Add(this.btnSetting);
            this.panelMainPage.Controls.Add(this.btnReadUpdGuide);
            this.panelMainPage.Controls.Add(this.btnCOMPort);
            this.panelMainPage.Controls.Add(this.btnSendCmd);
            this.panelMainPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainPage.Location = new System.Drawing.Point(0, 0);
            this.panelMainPage.Margin = new System.Windows.Forms.Padding(0);
            this.panelMainPage.Name = "panelMainPage";
            this.panelMainPage.Size = new System.Drawing.Size(491, 533);
            this.panelMainPage.TabIndex = 12;
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetting.BackgroundImage")));
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetting.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.ForeColor = System.Drawing.Color.Transparent;
            this.btnSetting.Location = new System.Drawing.Point(462, 9);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(20, 20);
            this.btnSetting.TabIndex = 15;
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            this.btnSetting.MouseEnter += new System.EventHandler(this.BtnSetting_MouseEnter);
            this.btnSetting.MouseLeave += new System.EventHandler(this.BtnSetting_MouseLeave);
            // 
            // btnReadUpdGuide
            // 
            this.btnReadUpdGuide.BackColor = System.Drawing.Color.Transparent;
            this.btnReadUpdGuide.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReadUpdGuide.BackgroundImage")));
            this.btnReadUpdGuide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReadUpdGuide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadUpdGuide.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnReadUpdGuide.FlatAppearance.BorderSize = 0;
            this.btnReadUpdGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnReadUpdGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnReadUpdGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadUpdGuide.Font = new System.Drawing.Font("Poppins", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadUpdGuide.ForeColor = System.Drawing.Color.White;
            this.btnReadUpdGuide.Location = new System.Drawing.Point(145, 241);
            this.btnReadUpdGuide.Margin = new System.Windows.Forms.Padding(0);
            this.btnReadUpdGuide.Name = "btnReadUpdGuide";
            this.btnReadUpdGuide.Size = new System.Drawing.Size(200, 40);
            this.btnReadUpdGuide.TabIndex = 7;
            this.btnReadUpdGuide.Text = "Read Update Guide";
            this.btnReadUpdGuide.UseVisualStyleBackColor = false;
            this.btnReadUpdGuide.Click += new System.EventHandler(this.BtnReadUpdGuide_Click);
            this.btnReadUpdGuide.MouseEnter += new System.EventHandler(this.BtnWhite_MouseEnter);
            this.btnReadUpdGuide.MouseLeave += new System.EventHandler(this.BtnWhite_MouseLeave);
            // 
            // btnCOMPort
            // 
            this.btnCOMPort.BackColor = System.Drawing.Color.Transparent;
            this.btnCOMPort.BackgroundImage = global::MiteRen.Properties.Resources.button_white;
            this.btnCOMPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCOMPort.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCOMPort.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCOMPort.FlatAppearance.BorderSize = 0;
            this.btnCOMPort.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCOMPort.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCOMPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCOMPort.Font = new System.Drawing.Font("Poppins", 12F);
            this.btnCOMPort.ForeColor = System.Drawing.Color.White;
            this.btnCOMPort.Location = new System.Drawing.Point(145, 292);
            this.btnCOMPort.Margin = new System.Windows.Forms.Padding(0);
            this.btnCOMPort.Name = "btnCOMPort";
            this.btnCOMPort.Size = new System.Drawing.Size(200, 40);
            this.btnCOMPort.TabIndex = 8;
            this.btnCOMPort.Text = "Dradeto Undetected";
            this.btnCOMPort.UseVisualStyleBackColor = false;
            // 
            // btnSendCmd
            // 
            this.btnSendCmd.BackColor = System.Drawing.Color.Transparent;
            this.btnSendCmd.BackgroundImage = global::MiteRen.Properties.Resources.button_orange;
            this.btnSendCmd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSendCmd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendCmd.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSendCmd.FlatAppearance.BorderSize = 0;
            this.btnSendCmd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSendCmd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSendCmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendCmd.Font = new System.Drawing.Font("Poppins", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendCmd.ForeColor = System.Drawing.Color.White;
            this.btnSendCmd.Location = new System.Drawing.Point(145, 344);
            this.btnSendCmd.Margin = new System.Windows.Forms.Padding(0);
            this.btnSendCmd.Name = "btnSendCmd";
            this.btnSendCmd.Size = new System.Drawing.Size(200, 40);
            this.btnSendCmd.TabIndex = 9;
            this.btnSendCmd.Text = "Start Update";
            this.btnSendCmd.UseVisualStyleBackColor = false;
            this.btnSendCmd.Click += new System.EventHandler(this.BtnSendCmd_ClickAsync);
            this.btnSendCmd.MouseEnter += new System.EventHandler(this.BtnOrange_MouseEnter);
            this.btnSendCmd.MouseLeave += new System.EventHandler(this.BtnOrange_MouseLeave);
            // 
            // panelSettingPage
            // 
            this.panelSettingPage.BackColor = System.Drawing.Color.Transparent;
            this.panelSettingPage.Controls.Add(this.chkHideCmdPrompt);
            this.panelSettingPage.Controls.Add(this.btnQuitOption);
            this.panelSettingPage.Controls.Add(this.btnRefresh);
            this.panelSettingPage.Controls.Add(this.cmbFirmwareVersion);
            this.panelSettingPage.Controls.Add(this.lblVersion);
            this.panelSettingPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettingPage.Location = new System.Drawing.Point(0, 0);
            this.panelSettingPage.Name = "panelSettingPage";
            this.panelSettingPage.Size = new System.Drawing.Size(491, 533);
            this.panelSettingPage.TabIndex = 15;
            this.panelSettingPage.Visible = false;
            // 
            // chkHideCmdPrompt
            // 
            this.chkHideCmdPrompt.AutoSize = true;
            this.chkHideCmdPrompt.BackColor = System.Drawing.Color.Transparent;
            this.chkHideCmdPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHideCmdPrompt.ForeColor = System.Drawing.Color.White;
            this.chkHideCmdPrompt.Location = new System.Drawing.Point(340, 489);
            this.chkHideCmdPrompt.Name = "chkHideCmdPrompt";
            this.chkHideCmdPrompt.Size = new System.Drawing.Size(139, 17);
            this.chkHideCmdPrompt.TabIndex = 21;
            this.chkHideCmdPrompt.Text = "Show Command Prompt";
            this.chkHideCmdPrompt.UseVisualStyleBackColor = false;
            this.chkHideCmdPrompt.Visible = false;
            // 
            // btnQuitOption
            // 
            this.btnQuitOption.BackColor = System.Drawing.Color.Transparent;
            this.btnQuitOption.BackgroundImage = global::MiteRen.Properties.Resources.button_orange;
            this.btnQuitOption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuitOption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuitOption.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnQuitOption.FlatAppearance.BorderSize = 0;
            this.btnQuitOption.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnQuitOption.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnQuitOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuitOption.Font = new System.Drawing.Font("Poppins", 12F);
            this.btnQuitOption.ForeColor = System.Drawing.Color.White;
            this.btnQuitOption.Location = new System.Drawing.Point(145, 321);
            this.btnQuitOption.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuitOption.Name = "btnQuitOption";
            this.btnQuitOption.Size = new System.Drawing.Size(200, 40);
            this.btnQuitOption.TabIndex = 14;
            this.btnQuitOption.Text = "Apply";
            this.btnQuitOption.UseVisualStyleBackColor = true;
            this.btnQuitOption.Click += new System.EventHandler(this.btnQuitOption_Click);
            this.btnQuitOption.MouseEnter += new System.EventHandler(this.BtnOrange_MouseEnter);
            this.btnQuitOption.MouseLeave += new System.EventHandler(this.BtnOrange_MouseLeave);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BackgroundImage = global::MiteRen.Properties.Resources.button_white;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Poppins", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(145, 373);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(200, 40);
            this.btnRefresh.TabIndex = 22;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            this.btnRefresh.MouseEnter += new System.EventHandler(this.BtnWhite_MouseEnter);
            this.btnRefresh.MouseLeave += new System.EventHandler(this.BtnWhite_MouseLeave);
            // 
            // cmbFirmwareVersion
            // 
            this.cmbFirmwareVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbFirmwareVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirmwareVersion.Font = new System.Drawing.Font("Poppins", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFirmwareVersion.FormattingEnabled = true;
            this.cmbFirmwareVersion.Location = new System.Drawing.Point(174, 269);
            this.cmbFirmwareVersion.Name = "cmbFirmwareVersion";
            this.cmbFirmwareVersion.Size = new System.Drawing.Size(145, 30);
            this.cmbFirmwareVersion.TabIndex = 17;
            this.cmbFirmwareVersion.SelectedIndexChanged += new System.EventHandler(this.cmbFirmwareVersion_SelectedIndexChanged);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Poppins", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblVersion.Location = new System.Drawing.Point(170, 243);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(58, 23);
            this.lblVersion.TabIndex = 18;
            this.lblVersion.Text = "Version";
            // 
            // panelSuccessPage
            // 
            this.panelSuccessPage.BackColor = System.Drawing.Color.Transparent;
            this.panelSuccessPage.Controls.Add(this.btnQuit);
            this.panelSuccessPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSuccessPage.Location = new System.Drawing.Point(0, 0);
            this.panelSuccessPage.Name = "panelSuccessPage";
            this.panelSuccessPage.Size = new System.Drawing.Size(491, 533);
            this.panelSuccessPage.TabIndex = 14;
            this.panelSuccessPage.Visible = false;
            // 
            // btnQuit
            // 
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.BackgroundImage = global::MiteRen.Properties.Resources.button_orange;
            this.btnQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnQuit.FlatAppearance.BorderSize = 0;
            this.btnQuit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnQuit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuit.Font = new System.Drawing.Font("Poppins", 12F);
            this.btnQuit.ForeColor = System.Drawing.Color.White;
            this.btnQuit.Location = new System.Drawing.Point(144, 343);
            this.btnQuit.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(200, 40);
            this.btnQuit.TabIndex = 13;
            this.btnQuit.Text = "Quit";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            this.btnQuit.MouseEnter += new System.EventHandler(this.BtnOrange_MouseEnter);
            this.btnQuit.MouseLeave += new System.EventHandler(this.BtnOrange_MouseLeave);
            // 
            // panelErrorPage
            // 
            this.panelErrorPage.BackColor = System.Drawing.Color.Transparent;
            this.panelErrorPage.Controls.Add(this.btnRetry);
            this.panelErrorPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelErrorPage.Location = new System.Drawing.Point(0, 0);
            this.panelErrorPage.Name = "panelErrorPage";
            this.panelErrorPage.Size = new System.Drawing.Size(491, 533);
            this.panelErrorPage.TabIndex = 12;
            this.panelErrorPage.Visible = false;
            // 
            // btnRetry
            // 
            this.btnRetry.BackColor = System.Drawing.Color.Transparent;
            this.btnRetry.BackgroundImage = global::MiteRen.Properties.Resources.button_orange;
            this.btnRetry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRetry.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRetry.FlatAppearance.BorderSize = 0;
            this.btnRetry.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRetry.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRetry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRetry.Font = new System.Drawing.Font("Poppins", 12F);
            this.btnRetry.ForeColor = System.Drawing.Color.White;
            this.btnRetry.Location = new System.Drawing.Point(144, 343);
            this.btnRetry.Margin = new System.Windows.Forms.Padding(0);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(200, 40);
            this.btnRetry.TabIndex = 13;
            this.btnRetry.Text = "Retry";
            this.btnRetry.UseVisualStyleBackColor = true;
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            this.btnRetry.MouseEnter += new System.EventHandler(this.BtnOrange_MouseEnter);
            this.btnRetry.MouseLeave += new System.EventHandler(this.BtnOrange_MouseLeave);
            // 
            // MiteRen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.BackgroundImage = global::MiteRen.Properties.Resources.background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(491, 533);
            this.Controls.Add(this.btnBackgroundIcon);
            this.Controls.Add(this.lblLoadingStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.panelMainPage);
            this.Controls.Add(this.panelSettingPage);
            this.Controls.Add(this.panelSuccessPage);
            this.Controls.Add(this.panelErrorPage);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MiteRen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MiteRen (update version x.x)";
            this.Load += new System.EventHandler(this.BackgroundUSBDetection);
            this.panelMainPage.ResumeLayout(false);
            this.panelSettingPage.ResumeLayout(false);
            this.panelSettingPage.PerformLayout();
            this.panelSuccessPage.ResumeLayout(false);
            this.panelErrorPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        //-----------------------------------------------------------------------------------------
        private Button btnBackgroundIcon;
        private CustomPanel panelErrorPage;
        private Button btnRetry;
        private CustomPanel panelSuccessPage;
        private Button btnQuit;
        /// <summary>
        /// When checked, the upload handler shows the command instead of running it. The designer
        /// sets this control invisible.
        /// </summary>
        private CheckBox chkHideCmdPrompt;
        private Label lblVersion;
        /// <summary>
        /// Holds ComboBoxItem entries or the single placeholder string, and the upload handler
        /// casts SelectedItem on that basis.
        /// </summary>
        private ComboBox cmbFirmwareVersion;
        private CustomPanel panelSettingPage;
        private Button btnQuitOption;
        private Button btnRefresh;
        private Button btnSendCmd;
        private Button btnCOMPort;
        private Button btnReadUpdGuide;
        private Button btnSetting;
        /// <summary>
        /// Its Text doubles as state: ChangeToMainPanel and RefreshUSBDeviceLabel branch on the
        /// exact string it shows.
        /// </summary>
        private Label lblLoadingStatus;
        private CustomPanel panelMainPage;
        /// <summary>
        /// Filled only after a successful upload and reset to zero only on the failure path.
        /// </summary>
        private ProgressBarDesign progressBar;
    }
}
