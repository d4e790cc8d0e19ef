/*
 * A window for viewing and editing the user-scoped values in Settings.Default. The constructor
 * builds the controls, applies the shared fonts and fills the printer list. Load then copies the
 * stored values into the fields and decodes the stored base64 logos into the two picture boxes,
 * falling back to the embedded logo resource. The Save button writes the fields back, persists
 * them and restarts the application. The two logo buttons are separate from this: each persists
 * its image as soon as a file is chosen, so a logo change survives even if the window is then
 * closed without saving.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ValdeZo.Helpers;
using ValdeZo.Properties;

namespace ValdeZo
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// InitializeComponent has to run first, because every font helper call and the printer
        /// loop below use controls it creates.
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();
            HelperFunctions.setFormFont(this);
            HelperFunctions.setLabelFont(backgroundColorLbl);
            HelperFunctions.setLabelFont(foregroundColorLbl);
            HelperFunctions.setLabelFont(tokenLbl);
            HelperFunctions.setLabelFont(endpointLbl);
            HelperFunctions.setLabelFont(siteUrlLbl);
            HelperFunctions.setLabelFont(logoLbl);
            HelperFunctions.setLabelFont(currentLogoLbl);
            HelperFunctions.setLabelFont(printerLbl);
            HelperFunctions.setLabelFont(printTitleLbl);
            HelperFunctions.setLabelFont(printLogoLbl);
            HelperFunctions.setLabelFont(currentPrintLogoLbl);
            HelperFunctions.setButtonFont(save);
            HelperFunctions.setButtonFont(close);
            HelperFunctions.setButtonFont(selectLogo);
            HelperFunctions.setButtonFont(selectPrintLogo);
            HelperFunctions.setTextBoxFont(printTitle);

            // The list is filled here, before Load runs, so Load can find the saved printer in it.
            // Because the combo box is Sorted, the names appear in alphabetical order rather than
            // in the order they are installed.
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                printerSelect.Items.Add(printer);
            }

        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            backgroundColor.Text = Settings.Default.backgroundColor;
            foregroundColor.Text = Settings.Default.foregroundColor;
            token.Text = Settings.Default.token;
            siteUrl.Text = Settings.Default.siteUrl;
            printTitle.Text = Settings.Default.printTitle;
            endpoint.Text = Settings.Default.endpoint;

            //// چک کردن و نمایش لوگو
            string logoCode = Settings.Default.logo;
            // A missing or blank stored logo shows the embedded resource instead.
            if (String.IsNullOrWhiteSpace(logoCode))
            {
                logoPicture.Image = Resources.galnezo_logo;
            }
            else
            {
                // The empty catch swallows both bad base64 and bytes that byteToImage cannot turn
                // into an image. In that case the picture box stays as it was and no message is
                // shown.
                try
                {
                    byte[] byteArray = Convert.FromBase64String(logoCode);
                    Image currentLogo = HelperFunctions.byteToImage(byteArray);
                    logoPicture.Image = currentLogo;
                }
                catch { }
            }

            // چک کردن و نمایش لوگو چاپ
            string printLogoCode = Settings.Default.printLogo;
            // The print logo falls back in two steps: first to the stored main logo, then to the
            // embedded resource when that is blank too.
            if (String.IsNullOrWhiteSpace(printLogoCode))
            {
                if (String.IsNullOrWhiteSpace(logoCode))
                {
                    printLogoCode = Assembly.GetExecutingAssembly().Location + "\\..\\Resources\\galnezo-logo.png";
                    printLogoPicture.Image = Resources.galnezo_logo;
                }
                else
                {
                    try
                    {
                        byte[] byteArray = Convert.FromBase64String(logoCode);
                        Image currentLogo = HelperFunctions.byteToImage(byteArray);
                        printLogoPicture.Image = currentLogo;
                    }
                    catch { }
                }
            }
            else
            {
                try
                {
                    byte[] byteArray = Convert.FromBase64String(printLogoCode);
                    Image currentLogo = HelperFunctions.byteToImage(byteArray);
                    printLogoPicture.Image = currentLogo;
                }
                catch { }
            }


            //چاپگر پیشفرض
            string defaultPrinter = Settings.Default.defaultPrinter;
            if (!String.IsNullOrWhiteSpace(defaultPrinter))
            {
                // FindStringExact matches the whole name and gives -1 when nothing matches, which leaves
                // the list with no selection; a saved printer that has been removed therefore shows as
                // unselected.
                printerSelect.SelectedIndex = printerSelect.FindStringExact(defaultPrinter);
            }
        }

        /// <summary>
        /// Each field is copied back, then the settings are saved, the form closes and the
        /// application restarts. The order matters: Save must run before Restart, or the edits
        /// would be lost.
        /// </summary>
        private void save_Click(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.backgroundColor = backgroundColor.Text;
                Settings.Default.foregroundColor = foregroundColor.Text;
                Settings.Default.token = token.Text;
                Settings.Default.siteUrl = siteUrl.Text;
                // With no selection, SelectedItem is null and ?. yields null, so the check below
                // skips the assignment. The previously saved printer is kept rather than cleared.
                string selectedPrinterItem = printerSelect.SelectedItem?.ToString();
                if (!String.IsNullOrWhiteSpace(selectedPrinterItem))
                {
                    Settings.Default.defaultPrinter = selectedPrinterItem;
                }
                Settings.Default.printTitle = printTitle.Text;
                Settings.Default.endpoint = endpoint.Text;
                Settings.Default.Save();
                this.Close();
                System.Windows.Forms.Application.Restart();
            }
            catch (Exception)
            {
                // Any exception in the sequence above lands here. Values already assigned to
                // Settings.Default before the failure stay assigned in memory, but are not saved.
                MessageBox.Show("خطایی در ذخیره تنظیمات رخ داد! لطفا موارد ضروری را تکمیل کرده و مجددا اقدام کنید.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Closing discards only unsaved field edits; logos picked with the select buttons were
        /// already persisted.
        /// </summary>
        private void close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The filter offers only .PNG files. The preview loads straight from the chosen path
        /// through ImageLocation, while the setting stores the file's bytes as base64, which is the
        /// form Load later decodes. A read or save failure shows the error message, and the preview
        /// may already have changed by then.
        /// </summary>
        private void selectLogo_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "Image Files (*.png)|*.PNG";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    logoName.Text = fileDialog.SafeFileName;
                    logoPicture.ImageLocation = fileDialog.FileName;
                    Settings.Default.logo = Convert.ToBase64String(File.ReadAllBytes(fileDialog.FileName));
                    Settings.Default.Save();
                }
            }
            catch
            {
                MessageBox.Show("خطایی در ذخیره فایل رخ داد! لطفا مجددا تلاش کنید.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Works the same as selectLogo_Click but for the print logo. Storing a value here stops
        /// Load from falling back to the main logo for printing.
        /// </summary>
        private void selectPrintLogo_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "Image Files (*.png)|*.PNG";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    printLogoName.Text = fileDialog.SafeFileName;
                    printLogoPicture.ImageLocation = fileDialog.FileName;
                    Settings.Default.printLogo = Convert.ToBase64String(File.ReadAllBytes(fileDialog.FileName));
                    Settings.Default.Save();
                }
            }
            catch
            {
                MessageBox.Show("خطایی در ذخیره فایل رخ داد! لطفا مجددا تلاش کنید.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
        }
    }
}
