/*
 * Tests page switching and hover looks through the form's private fields. It checks the main page
 * at start, and the settings page reached by the gear and left by btnQuitOption. It also checks
 * the background images and text colours that buttons swap on MouseEnter and MouseLeave. Hover is
 * driven by calling Control's protected OnMouseEnter and OnMouseLeave through the harness. Images
 * are compared by their top-left pixel.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiteRen.Tests
{
    public class PagesTests
    {
        [Fact]
        public void StartShowsTheMainPage()
        {
            using (var h = new FormHarness())
            {
                h.Show();
                Assert.True(h.Form.Visible);
                Assert.True(h.Get<Panel>("panelMainPage").Visible);
                Assert.Equal("Read Update Guide", h.Get<Button>("btnReadUpdGuide").Text);
                Assert.Equal("Dradeto Undetected", h.Get<Button>("btnCOMPort").Text);
                Assert.Equal("Start Update", h.Get<Button>("btnSendCmd").Text);
                Assert.True(h.Get<ProgressBar>("progressBar").Visible);
            }
        }

        [Fact]
        public void GearShowsSettingsAndApplyComesBack()
        {
            using (var h = new FormHarness())
            {
                h.Show();
                h.Click("btnSetting");
                Assert.True(h.Get<Panel>("panelSettingPage").Visible);
                Assert.False(h.Get<Panel>("panelMainPage").Visible);
                // On the settings page the status label and progress bar are hidden; going back
                // shows the bar again.
                Assert.False(h.Get<Label>("lblLoadingStatus").Visible);
                Assert.False(h.Get<ProgressBar>("progressBar").Visible);

                h.Click("btnQuitOption");
                Assert.True(h.Get<Panel>("panelMainPage").Visible);
                Assert.False(h.Get<Panel>("panelSettingPage").Visible);
                Assert.True(h.Get<ProgressBar>("progressBar").Visible);
            }
        }

        /// <summary>
        /// Casts to Bitmap, so a control with no Bitmap background fails with an exception rather
        /// than a wrong colour.
        /// </summary>
        static Color Pixel(Control control)
        {
            return ((Bitmap)control.BackgroundImage).GetPixel(0, 0);
        }

        [Fact]
        public void HoverSwapsImagesAndTextColour()
        {
            // Each Bitmap resource property must load non-null first, so a missing image fails
            // here rather than as a null cast in Pixel.
            foreach (var property in typeof(MiteRen).Assembly.GetType("MiteRen.Properties.Resources")
                .GetProperties(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(Bitmap)))
                Assert.NotNull(property.GetValue(null));

            using (var h = new FormHarness())
            {
                h.Show();
                var orange = Pixel(h.Get<Button>("btnSendCmd"));
                h.Mouse("btnSendCmd", "MouseEnter");
                // Compared by ARGB because a pixel read from a bitmap is not a named colour, and
                // Color.Equals would not match Color.White.
                Assert.Equal(Color.White.ToArgb(), Pixel(h.Get<Button>("btnSendCmd")).ToArgb());
                Assert.Equal(Color.Black, h.Get<Button>("btnSendCmd").ForeColor);
                h.Mouse("btnSendCmd", "MouseLeave");
                Assert.Equal(orange, Pixel(h.Get<Button>("btnSendCmd")));
                Assert.Equal(Color.White, h.Get<Button>("btnSendCmd").ForeColor);

                h.Mouse("btnReadUpdGuide", "MouseEnter");
                Assert.Equal(Color.White.ToArgb(), Pixel(h.Get<Button>("btnReadUpdGuide")).ToArgb());
                Assert.Equal(Color.Black, h.Get<Button>("btnReadUpdGuide").ForeColor);
                h.Mouse("btnReadUpdGuide", "MouseLeave");
                // After leaving, the guide and gear buttons show a fully transparent pixel (alpha
                // 0), whereas the send button goes back to its starting image.
                Assert.Equal(0, Pixel(h.Get<Button>("btnReadUpdGuide")).A);

                h.Mouse("btnSetting", "MouseEnter");
                Assert.Equal(Color.White.ToArgb(), Pixel(h.Get<Button>("btnSetting")).ToArgb());
                h.Mouse("btnSetting", "MouseLeave");
                Assert.Equal(0, Pixel(h.Get<Button>("btnSetting")).A);
            }
        }
    }
}
