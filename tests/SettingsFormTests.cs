/*
 * Opens SettingsForm in the test process after filling Settings.Default, then reads the form's
 * private controls by reflection to check what it shows. Open sets every field the form reads, so
 * values from one case don't leak into the next. Png builds a blank PNG of a given size as Base64,
 * the encoding the logo settings hold. The cases check the text boxes, the printer list and its
 * selection, and which image each logo box shows for a saved, empty or unreadable logo.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValdeZo.Properties;
using Xunit;

namespace ValdeZo.Tests
{
    /// <summary>Opening the settings window in this process, on the saved settings that each case sets.</summary>
    public class SettingsFormTests
    {
        internal static string Png(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        static SettingsForm Open(string logo, string printLogo)
        {
            Settings.Default.backgroundColor = "#101010";
            Settings.Default.foregroundColor = "#fefefe";
            Settings.Default.token = "open-token";
            Settings.Default.siteUrl = "localhost:8443";
            Settings.Default.endpoint = "scan";
            Settings.Default.printTitle = "عنوان";
            Settings.Default.defaultPrinter = "Printer_B";
            Settings.Default.logo = logo;
            Settings.Default.printLogo = printLogo;
            var form = new SettingsForm();
            // The form is shown rather than only constructed, so its Load handling has run before
            // any assert reads a control.
            form.Show();
            return form;
        }

        /// <summary>
        /// The controls are private fields read by name. If a control is renamed, GetField returns
        /// null and the test fails with a NullReferenceException.
        /// </summary>
        static T Control<T>(SettingsForm form, string name) =>
            (T)typeof(SettingsForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Returns null when the box has no image, which is how the unreadable-logo case is
        /// detected.
        /// </summary>
        static Size? Picture(SettingsForm form, string name) => Control<PictureBox>(form, name).Image?.Size;

        [Fact]
        public void OpenShowsSavedSettingsPrintersAndLogo()
        {
            using (var form = Open(Png(3, 2), ""))
            {
                Assert.Equal("#101010", Control<TextBox>(form, "backgroundColor").Text);
                Assert.Equal("#fefefe", Control<TextBox>(form, "foregroundColor").Text);
                Assert.Equal("open-token", Control<TextBox>(form, "token").Text);
                Assert.Equal("localhost:8443", Control<TextBox>(form, "siteUrl").Text);
                Assert.Equal("scan", Control<TextBox>(form, "endpoint").Text);
                Assert.Equal("عنوان", Control<TextBox>(form, "printTitle").Text);
                var printers = Control<ComboBox>(form, "printerSelect");
                // Printer_A only has to be listed, while the selection must match the saved
                // defaultPrinter.
                Assert.Contains("Printer_A", printers.Items.Cast<string>());
                Assert.Equal("Printer_B", printers.SelectedItem);
                Assert.Equal(new Size(3, 2), Picture(form, "logoPicture"));
                // With no print logo saved, the print preview shows the saved logo.
                Assert.Equal(new Size(3, 2), Picture(form, "printLogoPicture"));
            }
        }

        [Fact]
        public void OpenChoosesBuiltInOrSavedLogosAndSkipsBadOne()
        {
            // The size of the built-in resource image, which is expected in both boxes when both
            // logo settings are empty.
            Size builtIn = Resources.galnezo_logo.Size;
            using (var form = Open("", ""))
            {
                Assert.Equal(builtIn, Picture(form, "logoPicture"));
                Assert.Equal(builtIn, Picture(form, "printLogoPicture"));
            }
            // With both logos saved, the print box shows the print logo (5x4) rather than the main
            // one (3x2).
            using (var form = Open(Png(3, 2), Png(5, 4)))
                Assert.Equal(new Size(5, 4), Picture(form, "printLogoPicture"));
            // Text that isn't Base64 must not stop the form from showing. Both boxes then stay
            // empty rather than showing the built-in image, which appears only for an empty
            // setting.
            using (var form = Open("not Base64!", ""))
            {
                Assert.True(form.Visible);
                Assert.Null(Picture(form, "logoPicture"));
                Assert.Null(Picture(form, "printLogoPicture"));
            }
        }
    }
}
