/*
 * Enables visual styles and GDI text rendering before any window exists, loads the HTTP client,
 * then runs SettingsForm until it closes.
 */
using System;
using System.Windows.Forms;
using ValdeZo.Helpers;

namespace ValdeZo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            HelperFunctions.loadHttpClient();
            Application.Run(new SettingsForm());
        }
    }
}
