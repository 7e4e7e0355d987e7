/*
 * Runs the upload path end to end, with a python3 script at stubs/board acting as the board on
 * COM3 and a one-record hex file. It checks the success page and Quit, the error page and Retry,
 * and a checksum-corrupted file on a working board. It also checks the messages given when
 * firmware or board is missing. Results arrive asynchronously, so the tests pump messages with
 * WaitFor for up to 60 seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MiteRen.Tests
{
    public class UploadTests
    {
        // A data record and the end record, checksums valid.
        const string Hex = ":100000000C9434000C9446000C9446000C9446006A\n:00000001FF\n";

        static Process PlugBoard(FormHarness h)
        {
            var board = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(FormHarness.Stubs, "board") + "\" COM3")
            {
                UseShellExecute = false,
                WorkingDirectory = h.Dir,
                RedirectStandardOutput = true,
            });
            // ReadLine blocks until the script prints, so the form is shown only once the board is
            // up.
            board.StandardOutput.ReadLine(); // "Dradeto plugged in ..."
            return board;
        }

        [Fact]
        public void UploadToTheBoardEndsOnTheSuccessPageAndQuitCloses()
        {
            using (var h = new FormHarness())
            {
                var board = PlugBoard(h);
                try
                {
                    h.Firmware("Dradeto_1.3.ino.hex", Hex);
                    h.Show();
                    Assert.Equal("Dradeto Detected", h.Get<Button>("btnCOMPort").Text);

                    h.Click("btnSendCmd");
                    // Start is disabled at once, while the upload still runs; on timeout the
                    // status label text is the failure message, telling where it stopped.
                    Assert.False(h.Get<Button>("btnSendCmd").Enabled);
                    Assert.True(FormHarness.WaitFor(() => h.Get<Panel>("panelSuccessPage").Visible, 60),
                        h.Get<Label>("lblLoadingStatus").Text);
                    Assert.Equal("Firmware uploaded successfully!", h.Get<Label>("lblLoadingStatus").Text);
                    // A finished upload leaves the bar at 100.
                    Assert.Equal(100, h.Get<ProgressBar>("progressBar").Value);

                    h.Click("btnQuit");
                    // Quit may close the form or only hide it; either passes.
                    Assert.True(h.Form.IsDisposed || !h.Form.Visible);
                }
                finally
                {
                    board.Kill(); // unplugged without the WMI deletion: the form is gone
                }
            }
        }

        [Fact]
        public void FailedUploadShowsTheErrorPageAndRetryReenablesStart()
        {
            using (var h = new FormHarness())
            {
                // A PnP entity with no board behind it: avrdude cannot open the port.
                h.Plug("Win32_PnPEntity", "COM3", "Caption=USB-SERIAL CH340 (COM3)");
                h.Firmware("Dradeto_1.3.ino.hex", Hex);
                h.Show();

                h.Click("btnSendCmd");
                Assert.True(FormHarness.WaitFor(() => h.Get<Panel>("panelErrorPage").Visible, 60));
                Assert.Equal("ERROR. PLEASE REVIEW SETUP", h.Get<Label>("lblLoadingStatus").Text);
                // Start stays disabled on the error page until Retry brings back the main page,
                // sets the bar to 0 and hides the status label.
                Assert.False(h.Get<Button>("btnSendCmd").Enabled);

                h.Click("btnRetry");
                Assert.True(h.Get<Panel>("panelMainPage").Visible);
                Assert.False(h.Get<Panel>("panelErrorPage").Visible);
                Assert.True(h.Get<Button>("btnSendCmd").Enabled);
                Assert.False(h.Get<Label>("lblLoadingStatus").Visible);
                Assert.Equal(0, h.Get<ProgressBar>("progressBar").Value);
            }
        }

        [Fact]
        public void CorruptHexFailsOnARealBoard()
        {
            using (var h = new FormHarness())
            {
                var board = PlugBoard(h);
                try
                {
                    // Changing the data record's checksum from 6A to 6B makes the file invalid, so
                    // the upload must fail even with the board present.
                    h.Firmware("Dradeto_1.3.ino.hex", Hex.Replace("6A\n", "6B\n"));
                    h.Show();
                    h.Click("btnSendCmd");
                    Assert.True(FormHarness.WaitFor(() => h.Get<Panel>("panelErrorPage").Visible, 60));
                }
                finally
                {
                    board.Kill();
                }
            }
        }

        [Fact]
        public void MissingFirmwareOrBoardIsSaidWithoutUploading()
        {
            // Two fresh harnesses, with no WaitFor because these messages are set during the
            // click. With neither firmware nor board, the firmware message is the one shown.
            using (var h = new FormHarness())
            {
                h.Show();
                h.Click("btnSendCmd");
                Assert.Equal("No firmware available to upload", h.Get<Label>("lblLoadingStatus").Text);
                Assert.True(h.Get<Label>("lblLoadingStatus").Visible);
            }
            using (var h = new FormHarness())
            {
                h.Firmware("Dradeto_1.3.ino.hex", Hex);
                h.Show();
                h.Click("btnSendCmd");
                Assert.Equal("Dradeto not detected", h.Get<Label>("lblLoadingStatus").Text);
                // With no board, Start stays enabled and the main page stays up, as no upload
                // began.
                Assert.True(h.Get<Button>("btnSendCmd").Enabled);
                Assert.True(h.Get<Panel>("panelMainPage").Visible);
            }
        }
    }
}
