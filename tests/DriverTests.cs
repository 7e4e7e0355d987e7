/*
 * Tests the prompt the form shows when no CH341SER_A64 driver instance exists. Each run uses a
 * harness without the driver and a stub installer copied into driver/, and a timer answers the
 * modal "Driver" dialog. Cancel must leave the driver instance unwritten; OK must make it appear
 * within the wait.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiteRen.Tests
{
    public class DriverTests
    {
        /// <summary>Shows the form with no driver registered, answering the "Driver" prompt with
        /// the named button from a timer of its own, since the prompt is modal.</summary>
        static bool ShowAndAnswer(FormHarness h, string answer)
        {
            bool prompted = false;
            // A Windows Forms timer ticks on the UI thread, so it still fires inside the modal
            // prompt's message loop; every 200 ms it retries until the prompt and its button
            // exist.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Driver");
                var button = prompt?.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                if (button != null)
                {
                    prompted = true;
                    timer.Stop();
                    button.PerformClick();
                }
            };
            timer.Start();
            h.Show();
            // Show has returned here, so the prompt has closed or never came; prompted tells
            // which.
            timer.Dispose();
            return prompted;
        }

        [Fact]
        public void MissingDriverPromptsAndOkRunsTheInstaller()
        {
            using (var h = new FormHarness(driver: false))
            {
                Directory.CreateDirectory(Path.Combine(h.Dir, "driver"));
                File.Copy(Path.Combine(FormHarness.Stubs, "driver", "CH34x_Install_Windows_v3_4.exe"),
                    Path.Combine(h.Dir, "driver", "CH34x_Install_Windows_v3_4.exe"));
                string installed = Path.Combine(h.Dir, "wmi", "Win32_SystemDriver", "CH341SER_A64");

                Assert.True(ShowAndAnswer(h, "Cancel"));
                Assert.False(File.Exists(installed));
                // Closes the first form so the second Show builds a fresh one in the same folder,
                // still with no driver.
                h.Dispose();

                Assert.True(ShowAndAnswer(h, "OK"));
                Assert.True(FormHarness.WaitFor(() => File.Exists(installed)));
            }
        }
    }
}
