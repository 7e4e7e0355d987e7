/*
 * Tests how the firmware combo box is filled from the firmware folder, which holds only what the
 * tests write. Names such as "Dradeto_1.2.ino.hex" are listed as "Dradeto 1.2", other files are
 * left out, and picking one retitles the form. A missing folder is created with a placeholder
 * entry. Files added while the form runs appear after Refresh on the settings page.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiteRen.Tests
{
    public class FirmwareListTests
    {
        /// <summary>
        /// A lone end-of-file record is enough for listing, since these tests never upload.
        /// </summary>
        const string Hex = ":00000001FF\n";

        static string[] Listed(FormHarness h)
        {
            return h.Get<ComboBox>("cmbFirmwareVersion").Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        [Fact]
        public void HexFilesAreListedTidiedAndReversedAndTheTitleFollowsThePick()
        {
            using (var h = new FormHarness())
            {
                h.Firmware("Dradeto_1.2.ino.hex", Hex);
                h.Firmware("Dradeto_1.3.ino.hex", Hex);
                h.Firmware("notes.txt", "not firmware");
                // The expected list below keeps only names ending in lower-case .hex, so this
                // upper-case file must not appear.
                h.Firmware("Old.HEX", Hex);
                // Shown in the reverse of the folder's own listing order, the first one selected.
                var inFolder = Directory.GetFiles(Path.Combine(h.Dir, "firmware")).Where(f => f.EndsWith(".hex"))
                    .Select(f => Path.GetFileName(f) == "Dradeto_1.2.ino.hex" ? "Dradeto 1.2" : "Dradeto 1.3");
                h.Show();

                var combo = h.Get<ComboBox>("cmbFirmwareVersion");
                // inFolder is lazy and is read only here; if the folder lists 1.2 before 1.3, the
                // expected list is ["Dradeto 1.3", "Dradeto 1.2"].
                Assert.Equal(inFolder.Reverse().ToArray(), Listed(h));
                Assert.Equal(0, combo.SelectedIndex);

                // Indexes are found by text because the order depends on the file system; the
                // title carries the picked version, so "Dradeto 1.2" gives "MiteRen (update
                // version 1.2)".
                combo.SelectedIndex = System.Array.IndexOf(Listed(h), "Dradeto 1.2");
                Assert.Equal("MiteRen (update version 1.2)", h.Form.Text);
                combo.SelectedIndex = System.Array.IndexOf(Listed(h), "Dradeto 1.3");
                Assert.Equal("MiteRen (update version 1.3)", h.Form.Text);
            }
        }

        [Fact]
        public void MissingFolderIsMadeAndShowsThePlaceholder()
        {
            using (var h = new FormHarness())
            {
                h.Show();
                Assert.True(Directory.Exists(Path.Combine(h.Dir, "firmware")));
                Assert.Equal(new[] { "No firmware listed" }, Listed(h));
                Assert.Equal("MiteRen", h.Form.Text);
            }
        }

        [Fact]
        public void RefreshListsFilesDroppedInWhileRunning()
        {
            using (var h = new FormHarness())
            {
                h.Firmware("Dradeto_1.2.ino.hex", Hex);
                h.Show();
                h.Firmware("Dradeto_1.3.ino.hex", Hex);
                // The file written after Show is not picked up by the list on its own before
                // Refresh.
                Assert.Equal(new[] { "Dradeto 1.2" }, Listed(h));

                // Refresh is reached through the settings page, so the gear is clicked first;
                // sorting the result makes the check independent of listing order.
                h.Click("btnSetting");
                h.Click("btnRefresh");
                Assert.Equal(new[] { "Dradeto 1.2", "Dradeto 1.3" }, Listed(h).OrderBy(t => t).ToArray());
            }
        }
    }
}
