/*
 * Loads an embedded font from resources into a private font collection and the GDI font table,
 * then applies it to forms, labels, buttons and text boxes. It also reads color settings with
 * fallbacks, turns image bytes and SkiaSharp images into GDI+ bitmaps that stand on their own,
 * builds one REST client from saved settings and posts codes through it, and swaps ASCII digits
 * for Persian ones. Every font setter goes through checkIfFontsLoaded, so the first setter called
 * loads the font. postToAPI sends through whatever client loadHttpClient last built, so
 * loadHttpClient must succeed first.
 */
using Newtonsoft.Json;
using RestSharp;
using SkiaSharp;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValdeZo.Properties;

namespace ValdeZo.Helpers
{
    public static class HelperFunctions
    {
        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);

        /// <summary>
        /// Only checkIfFontsLoaded sets this flag, so calling loadFont directly loads the font
        /// again.
        /// </summary>
        public static bool privateFontLoaded = false;

        public static PrivateFontCollection privateFontCollection;

        /// <summary>
        /// AddFontMemResourceEx writes into this field the number of fonts it installed.
        /// </summary>
        private static uint cFonts = 0;

        public static void loadFont()
        {
            PrivateFontCollection tempFontCollection = new PrivateFontCollection();
            int fontLength = Resources.IRANSansX_Regular.Length;

            byte[] fontdata = Resources.IRANSansX_Regular;
            // The font memory must stay valid for as long as the collection uses the font, so this
            // buffer is not released here.
            IntPtr data = Marshal.AllocCoTaskMem(fontLength);

            Marshal.Copy(fontdata, 0, data, fontLength);

            tempFontCollection.AddMemoryFont(data, fontLength);
            // The same bytes are also registered with GDI, separately from the GDI+ collection
            // above.
            AddFontMemResourceEx(data, (uint)fontLength, IntPtr.Zero, ref cFonts);

            // The collection is published only after loading has finished.
            privateFontCollection = tempFontCollection;
        }

        public static void checkIfFontsLoaded()
        {
            if (!privateFontLoaded)
            {
                loadFont();
                privateFontLoaded = true;
            }
        }

        public static void setFormFont(Form form)
        {
            checkIfFontsLoaded();
            // Families[0] is the family loaded from the resource, and the form keeps its current
            // font size.
            form.Font = new Font(privateFontCollection.Families[0], form.Font.Size);
        }

        public static void setLabelFont(Label label)
        {
            checkIfFontsLoaded();
            label.Font = new Font(privateFontCollection.Families[0], label.Font.Size);
            // Compatible rendering makes the label draw with GDI+, which can use fonts held in a
            // PrivateFontCollection.
            label.UseCompatibleTextRendering = true;
        }

        public static void setButtonFont(Button button)
        {
            checkIfFontsLoaded();
            button.Font = new Font(privateFontCollection.Families[0], button.Font.Size);
            button.UseCompatibleTextRendering = true;
        }
        
        public static void setTextBoxFont(TextBox textBox)
        {
            checkIfFontsLoaded();
            textBox.Font = new Font(privateFontCollection.Families[0], textBox.Font.Size);
        }

        public static string getSettingBackgroundColor()
        {
            string hex = Settings.Default.backgroundColor;
            // Only the length is checked: a value such as "#1a2b3c" passes, while an empty value
            // or a short form such as "#fff" falls back to "#141414".
            if (hex.Length != 7)
                hex = "#141414";
            return hex;
        }

        public static string getSettingForegroundColor()
        {
            string hex = Settings.Default.foregroundColor;
            if (hex.Length != 7)
                hex = "#ffffff";
            return hex;
        }

        public static void setFormBackgroundColor(Form form)
        {
            // ColorTranslator.FromHtml parses the "#rrggbb" string, so a seven-character value
            // that is not hex makes it throw.
            form.BackColor = ColorTranslator.FromHtml(getSettingBackgroundColor());
        }

        public static void setFormForegroundColor(Form form)
        {
            form.ForeColor = ColorTranslator.FromHtml(getSettingForegroundColor());
        }

        public static void setLabelColor(Label label)
        {
            label.ForeColor = ColorTranslator.FromHtml(getSettingForegroundColor());
        }

        public static Bitmap byteToImage(byte[] blob)
        {
            var mStream = new MemoryStream();
            mStream.Write(blob, 0, blob.Length);
            Bitmap bm;
            // GDI+ reads a bitmap's stream for as long as the bitmap lives, so a copy is returned.
            using (var streamBitmap = new Bitmap(mStream, false))
            {
                bm = new Bitmap(streamBitmap);
            }
            mStream.Dispose();
            return bm;
        }

        public static Bitmap toBitmap(SKImage skImage)
        {
            using (var ms = new MemoryStream())
            {
                // The image is encoded as PNG so GDI+ can decode it, and the copy returned below
                // lets the stream be disposed afterwards.
                skImage.Encode(SKEncodedImageFormat.Png, 100).SaveTo(ms);
                using (var streamBitmap = new Bitmap(ms))
                {
                    return new Bitmap(streamBitmap);
                }
            }
        }

        /// <summary>
        /// Starts as a client with no base address, and loadHttpClient replaces it once.
        /// </summary>
        private static RestClient client = new RestClient();
        private static bool clientLoaded = false;

        public static void loadHttpClient()
        {
            if (!clientLoaded)
            {
                // Set up the API client
                string api_token = Settings.Default.token;
                string siteURL = Settings.Default.siteUrl;
                if (String.IsNullOrEmpty(api_token) || String.IsNullOrEmpty(siteURL))
                {
                    Form errorForm = new Form
                    {
                        TopMost = true,
                        Opacity = 0
                    };
                    // Mono shows a message box only over an owner that is shown; at Opacity 0 it stays unseen
                    // where windows can be transparent.
                    errorForm.Show();

                    // Wait for 1.5 seconds and then close the form
                    Task.Delay(1500).ContinueWith(t =>
                    {
                        // The continuation runs off the UI thread, so Invoke sends the close back
                        // to the thread that owns the form.
                        errorForm.Invoke(new Action(() =>
                        {
                            if (!errorForm.IsDisposed)
                            {
                                errorForm.Close();
                            }
                        }));
                    });

                    // Show the error message
                    MessageBox.Show(
                        errorForm,
                        "خطایی در تنظیم کلاینت API رخ داد! لطفا تنظیمات را بررسی کنید.",
                        "خطا",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                    );
                    // Without a site URL or token the client is left unbuilt, so the settings window still opens.
                    return;
                }

                // Construct the API URL
                // Strip the scheme and www. prefix from the site URL
                string apiUrl = $"https://{siteURL.Replace("https://", "").Replace("http://", "").Replace("www.", "")}/api/client/{api_token}/";
                var options = new RestClientOptions(apiUrl)
                {
                    FollowRedirects = true,
                };
                client = new RestClient(options);
                // The flag is set only on success, so a later call after the settings are
                // corrected still builds the client.
                clientLoaded = true;
            }
        }

        public async static Task<RestResponse> postToAPI(string codeValue)
        {
            string endpointAddress = Settings.Default.endpoint;
            if (String.IsNullOrEmpty(endpointAddress))
            {
                // An empty endpoint setting falls back to this path, which is resolved against the
                // client's base URL.
                endpointAddress = "token-print";
            }
            // For a POST, AddParameter sends the code as a form field in the request body.
            var request = new RestRequest(endpointAddress, Method.Post)
                .AddParameter("code", codeValue);
            return await client.PostAsync(request);
        }

        public static string toPersianNumber(string input)
        {
            string[] persian = new string[10] { "۰", "۱", "۲", "۳", "۴", "۵", "۶", "۷", "۸", "۹" };
            // Each ASCII digit 0 to 9 is replaced in turn, so "2024" becomes "۲۰۲۴" and other
            // characters stay unchanged. Persian digits are not ASCII, so later passes never match
            // text that earlier passes produced.
            for (int j = 0; j < persian.Length; j++)
                input = input.Replace(j.ToString(), persian[j]);
            return input;
        }
    }
}
