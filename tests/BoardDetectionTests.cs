using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MiteRen.Tests
{
    public class BoardDetectionTests
    {
        [Fact]
        public void BoardPluggedBeforeStartIsDetected()
        {
            using (var h = new FormHarness())
            {
                // An unrelated entity sits beside the board, so the expected text shows the board
                // is found among other devices.
                h.Plug("Win32_PnPEntity", "MOUSE", "Caption=USB Input Device");
                h.Plug("Win32_PnPEntity", "COM7", "Caption=USB-SERIAL CH340 (COM7)");
                h.Show();
                Assert.Equal("Dradeto Detected", h.Get<Button>("btnCOMPort").Text);
            }
        }

        [Fact]
        public void ButtonFollowsPlugAndUnplug()
        {
            using (var h = new FormHarness())
            {
                h.Show();
                var button = h.Get<Button>("btnCOMPort");
                Assert.Equal("Dradeto Undetected", button.Text);

                string board = h.Plug("Win32_PnPEntity", "COM3", "Caption=USB-SERIAL CH340 (COM3)");
                Assert.True(FormHarness.WaitFor(() => button.Text == "Dradeto Detected"), button.Text);

                File.Delete(board);
                Assert.True(FormHarness.WaitFor(() => button.Text == "Dradeto Undetected"), button.Text);
            }
        }
    }
}
