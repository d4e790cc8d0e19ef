/*
 * Checks HelperFunctions in process against the shared Settings.Default: the theme colour getters
 * and setters, the resource font applied to each kind of control, image conversion from PNG bytes
 * and SkiaSharp images, and digit conversion to Persian. Each case first sets the settings it
 * reads, so leftovers from other tests don't change the outcome.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SkiaSharp;
using ValdeZo.Helpers;
using ValdeZo.Properties;
using Xunit;

namespace ValdeZo.Tests
{
    public class HelperFunctionsTests
    {
        [Fact]
        public void ThemeColoursFallBackUnlessSevenCharacters()
        {
            // An empty background and a six-character foreground both fall back, to #141414 and
            // #ffffff. Only a seven-character value such as #102030 is taken as given.
            Settings.Default.backgroundColor = "";
            Settings.Default.foregroundColor = "#12345";
            Assert.Equal("#141414", HelperFunctions.getSettingBackgroundColor());
            Assert.Equal("#ffffff", HelperFunctions.getSettingForegroundColor());

            Settings.Default.backgroundColor = "#102030";
            Settings.Default.foregroundColor = "#405060";
            // The setters read the same two settings, so the form and label colours must equal the
            // hex parts: 0x10, 0x20, 0x30 for the background and 0x40, 0x50, 0x60 for the
            // foreground.
            var form = new Form();
            var label = new Label();
            HelperFunctions.setFormBackgroundColor(form);
            HelperFunctions.setFormForegroundColor(form);
            HelperFunctions.setLabelColor(label);
            Assert.Equal(Color.FromArgb(0x10, 0x20, 0x30).ToArgb(), form.BackColor.ToArgb());
            Assert.Equal(Color.FromArgb(0x40, 0x50, 0x60).ToArgb(), form.ForeColor.ToArgb());
            Assert.Equal(Color.FromArgb(0x40, 0x50, 0x60).ToArgb(), label.ForeColor.ToArgb());
        }

        [Fact]
        public void FontSettersGiveResourceFontAtControlSizeLoadedOnce()
        {
            // Each control starts at 14 points so the test can show that the setters keep the
            // control's size and swap only the family.
            var size = new Font(FontFamily.GenericSansSerif, 14f);
            Control[] controls = { new Form { Font = size }, new Label { Font = size }, new Button { Font = size }, new TextBox { Font = size } };
            HelperFunctions.setFormFont((Form)controls[0]);
            // Captured after the first setter. Assert.Same later shows that the other three
            // setters reuse this collection instead of loading the font again.
            var fonts = HelperFunctions.privateFontCollection;
            HelperFunctions.setLabelFont((Label)controls[1]);
            HelperFunctions.setButtonFont((Button)controls[2]);
            HelperFunctions.setTextBoxFont((TextBox)controls[3]);
            Assert.Same(fonts, HelperFunctions.privateFontCollection);
            foreach (var control in controls)
            {
                Assert.Equal(fonts.Families[0].Name, control.Font.FontFamily.Name);
                Assert.Equal(14f, control.Font.Size);
            }
            Assert.Equal("FreeFarsi", fonts.Families[0].Name);
        }

        [Fact]
        public void ImagesComeFromPngBytesAndSkiaImages()
        {
            Bitmap fromPng = HelperFunctions.byteToImage(Convert.FromBase64String(SettingsFormTests.Png(3, 2)));
            Assert.Equal(new Size(3, 2), fromPng.Size);

            using (var surface = SKSurface.Create(new SKImageInfo(4, 3)))
            {
                surface.Canvas.Clear(new SKColor(0x20, 0x80, 0xc0));
                Bitmap fromSkia = HelperFunctions.toBitmap(surface.Snapshot());
                Assert.Equal(new Size(4, 3), fromSkia.Size);
                // (3, 2) is the bottom-right pixel of the 4x3 image, so the cleared fill colour
                // must survive toBitmap all the way to the edge.
                Assert.Equal(Color.FromArgb(0x20, 0x80, 0xc0).ToArgb(), fromSkia.GetPixel(3, 2).ToArgb());
            }
        }

        [Fact]
        public void PersianNumberReplacesAsciiDigitsOnly()
        {
            // Only 0 to 9 change into Persian digits; the Persian word, the hyphen and the x stay
            // as they are.
            Assert.Equal("کد ۰۱۲۳۴۵۶۷۸۹-x", HelperFunctions.toPersianNumber("کد 0123456789-x"));
        }
    }
}
