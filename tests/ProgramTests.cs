/*
 * Drives the built program in a separate process through AppProcess. Each case saves starting
 * settings, starts the program, focuses windows by title and sends keys with xdotool. It then
 * checks the running process ids and the user.config the program wrote. The cases cover a plain
 * start, a start with an empty site URL, saving fields and the picked printer (which restarts the
 * program under a new pid), keeping a saved printer that isn't picked, closing, and picking either
 * logo file. The Tab counts follow the settings window's tab order, so reordering its controls
 * changes which button each case presses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace ValdeZo.Tests
{
    /// <summary>The start and the settings window's jobs that open modal dialogs or restart the program.</summary>
    public class ProgramTests
    {
        /// <summary>
        /// By default the settings hold a printer the form can select and a non-empty siteUrl, and
        /// each case overrides at most one of the two.
        /// </summary>
        static Dictionary<string, string> Saved(string defaultPrinter = "Printer_B", string siteUrl = "localhost:8443") =>
            new Dictionary<string, string> { ["token"] = "test-token", ["siteUrl"] = siteUrl, ["defaultPrinter"] = defaultPrinter };

        [Fact]
        public void StartShowsSettingsWindowAndKeepsRunning()
        {
            using (var app = new AppProcess(Saved()))
            {
                app.Start();
                app.Focus(AppProcess.SettingsTitle);
                // The pause lets a program that exits soon after showing its window drop out of
                // Pids, so Assert.Single would catch it.
                Thread.Sleep(2000);
                Assert.Single(app.Pids());
            }
        }

        [Fact]
        public void StartWithEmptySiteUrlShowsMessageThenSettingsWindow()
        {
            using (var app = new AppProcess(Saved(siteUrl: "")))
            {
                app.Start();
                app.Focus("خطا");
                app.Keys("Return");
                app.Focus(AppProcess.SettingsTitle);
            }
        }

        [Fact]
        public void SaveStoresFieldsAndPickedPrinterThenRestarts()
        {
            using (var app = new AppProcess(Saved()))
            {
                app.Start();
                app.Focus(AppProcess.SettingsTitle);
                // The first instance's pid, used later to tell the restarted instance apart.
                int first = app.Pids().Single();
                app.Type("#102030");
                app.Keys("Tab");
                app.Type("#405060");
                app.Keys("Tab", "ctrl+a");
                app.Type("token2");
                app.Keys("Tab", "ctrl+a");
                app.Type("localhost:9443");
                app.Keys("Tab");
                app.Type("scan");
                // Up in the printer list moves the selection from Printer_B to Printer_A, which is
                // why Printer_A is the printer expected in the saved file.
                app.Keys("Tab", "Up", "Tab", "ctrl+a");
                app.Type("title2");
                app.Keys("Tab", "Tab", "Tab", "space");
                // Met only once a new process carries the marker and the first one has gone, that
                // is, once Save has restarted the program.
                Assert.True(AppProcess.WaitFor(() => app.Pids().Any(pid => pid != first) && !app.Pids().Contains(first)));
                app.Focus(AppProcess.SettingsTitle);
                var saved = app.Saved();
                Assert.Equal("#102030", saved["backgroundColor"]);
                Assert.Equal("#405060", saved["foregroundColor"]);
                Assert.Equal("token2", saved["token"]);
                Assert.Equal("localhost:9443", saved["siteUrl"]);
                Assert.Equal("scan", saved["endpoint"]);
                Assert.Equal("Printer_A", saved["defaultPrinter"]);
                Assert.Equal("title2", saved["printTitle"]);
            }
        }

        [Fact]
        public void SaveWithNoPrinterPickedKeepsSavedPrinter()
        {
            using (var app = new AppProcess(Saved(defaultPrinter: "Removed_Printer")))
            {
                app.Start();
                app.Focus(AppProcess.SettingsTitle);
                int first = app.Pids().Single();
                // Nine Tabs reach the save button without touching the printer list. The saved
                // name, which isn't one of the listed printers, must come back unchanged.
                app.Keys(Enumerable.Repeat("Tab", 9).Concat(new[] { "space" }).ToArray());
                Assert.True(AppProcess.WaitFor(() => app.Pids().Any(pid => pid != first)));
                Assert.Equal("Removed_Printer", app.Saved()["defaultPrinter"]);
            }
        }

        [Fact]
        public void CloseEndsProgram()
        {
            using (var app = new AppProcess(Saved()))
            {
                app.Start();
                app.Focus(AppProcess.SettingsTitle);
                // Ten Tabs land one past save, on the button that closes the program, and the case
                // then waits until no marked process is left.
                app.Keys(Enumerable.Repeat("Tab", 10).Concat(new[] { "space" }).ToArray());
                Assert.True(AppProcess.WaitFor(() => app.Pids().Count == 0));
            }
        }

        /// <summary>
        /// Seven Tabs reach the logo button and eight reach the print-logo button, and each button
        /// opens a file dialog titled Open.
        /// </summary>
        [Theory]
        [InlineData(7, "logo")]
        [InlineData(8, "printLogo")]
        public void PickedLogoIsSavedAtOnce(int tabs, string setting)
        {
            string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (var bitmap = new System.Drawing.Bitmap(3, 2))
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            using (var app = new AppProcess(Saved()))
            {
                app.Start();
                app.Focus(AppProcess.SettingsTitle);
                app.Keys(Enumerable.Repeat("Tab", tabs).Concat(new[] { "space" }).ToArray());
                app.Focus("Open");
                app.Type(png);
                app.Keys("Return");
                // The setting must hold the file's bytes as Base64, and it must be written as soon
                // as the file is picked, without pressing save.
                string expected = Convert.ToBase64String(File.ReadAllBytes(png));
                Assert.True(AppProcess.WaitFor(() => app.Saved().TryGetValue(setting, out string saved) && saved == expected));
            }
            // The file is deleted only after the using block, so the program has already been
            // killed before its file goes.
            File.Delete(png);
        }
    }
}
