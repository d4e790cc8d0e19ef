using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

// The tests share Settings.Default, the display and the saved settings' files: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ValdeZo.Tests
{
    /// <summary>
    /// The built program, started as the README starts it (stubs/mono mono ValdeZo.exe) in a HOME of
    /// its own, driven with xdotool on the display that the tests run on.
    /// </summary>
    sealed class AppProcess : IDisposable
    {
        public const string SettingsTitle = "تنظیمات";

        static readonly string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        static readonly string exe = Path.Combine(root, "src/bin/Release/net48/ValdeZo.exe");

        readonly string home = Path.Combine(Path.GetTempPath(), "valdezo-" + Guid.NewGuid().ToString("N"));
        // An argument of its own, by which the program and the program that Save restarts are found.
        readonly string marker = "test-" + Guid.NewGuid().ToString("N");

        /// <summary>Saves the given settings where Mono's settings provider reads them for this exe.</summary>
        public AppProcess(IDictionary<string, string> saved)
        {
            string hash;
            using (var sha1 = SHA1.Create())
                hash = string.Concat(sha1.ComputeHash(Encoding.UTF8.GetBytes("file://" + exe)).Select(b => b.ToString("x2")));
            string dir = Path.Combine(home, ".local/share/ValdeZo/ValdeZo.exe_Url_" + hash);
            Directory.CreateDirectory(dir);
            const string system = "System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            File.WriteAllText(Path.Combine(dir, "user.config"),
                "<configuration><configSections><sectionGroup name=\"userSettings\" type=\"System.Configuration.UserSettingsGroup, " + system + "\">" +
                "<section name=\"ValdeZo.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, " + system + "\" /></sectionGroup></configSections>" +
                "<userSettings><ValdeZo.Properties.Settings>" +
                string.Concat(saved.Select(s => $"<setting name=\"{s.Key}\" serializeAs=\"String\"><value>{SecurityElement.Escape(s.Value)}</value></setting>")) +
                "</ValdeZo.Properties.Settings></userSettings></configuration>");
        }

        public void Start()
        {
            var info = new ProcessStartInfo(Path.Combine(root, "stubs/mono"), $"mono {exe} {marker}") { UseShellExecute = false };
            info.EnvironmentVariables["HOME"] = home;
            Process.Start(info);
        }

        /// <summary>The settings as the program saved them.</summary>
        public Dictionary<string, string> Saved()
        {
            string file = Directory.GetFiles(Path.Combine(home, ".local/share/ValdeZo"), "user.config", SearchOption.AllDirectories).Single();
            return XDocument.Load(file).Descendants("setting").ToDictionary(s => s.Attribute("name").Value, s => s.Value.Trim());
        }

        /// <summary>Ids of the running processes started with this program's marker.</summary>
        public List<int> Pids()
        {
            var pids = new List<int>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                try
                {
                    if (File.ReadAllText(Path.Combine(dir, "cmdline")).Contains(marker) && !File.ReadAllText(Path.Combine(dir, "stat")).Contains(") Z"))
                        pids.Add(int.Parse(Path.GetFileName(dir)));
                }
                catch (Exception) { }
            }
            return pids;
        }

        /// <summary>Waits up to 30 seconds for the condition; one that throws (a file half written) is not met yet.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 60; i++)
            {
                try
                {
                    if (condition())
                        return true;
                }
                catch (Exception) { }
                Thread.Sleep(500);
            }
            return false;
        }

        /// <summary>Waits for a window with this title and gives it the keyboard.</summary>
        public void Focus(string title)
        {
            string id = null;
            Assert(WaitFor(() => (id = Windows().FirstOrDefault(w => w.Value == title).Key) != null), "no window titled " + title);
            Thread.Sleep(1000);
            Xdotool("windowfocus " + id);
            Thread.Sleep(300);
        }

        public static Dictionary<string, string> Windows()
        {
            // Mono sets the title as UTF-8 only in _NET_WM_NAME, which getwindowname reads and search does not.
            return Xdotool("search --name .").Split('\n').Where(id => id != "")
                .ToDictionary(id => id, id => Xdotool("getwindowname " + id).TrimEnd('\n'));
        }

        public void Keys(params string[] keys) => Xdotool("key --delay 100 " + string.Join(" ", keys));

        public void Type(string text) => Xdotool("type '" + text + "'");

        static string Xdotool(string arguments)
        {
            var info = new ProcessStartInfo("sh", "-c \"xdotool " + arguments + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        static void Assert(bool condition, string message) => Xunit.Assert.True(condition, message);

        public void Dispose()
        {
            foreach (int pid in Pids())
            {
                try
                {
                    using (var process = Process.GetProcessById(pid))
                    {
                        process.Kill();
                        process.WaitForExit(5000);
                    }
                }
                catch (Exception) { }
            }
            Directory.Delete(home, true);
        }
    }
}
