/*
 * Checks two features of the Logging tab inside Gui.Run's per-test folder. Its text box mirrors
 * users.log while the tab is shown and catches up when the tab is shown again. Get logs zips the
 * log folder together with the configuration files. A shell loop driving xdotool answers the
 * native save dialog from outside the process, and a UI-thread timer bounds that wait.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace XTGatewayConf.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// This path is relative, so it resolves inside the test's folder, which Gui.Run makes the
        /// current directory and where it creates users.log.
        /// </summary>
        private static readonly string UsersLog = Path.Combine(Gui.LogDir, "users.log");

        [Fact]
        public void LoggingTabFollowsUsersLog()
        {
            Gui.Run(() =>
            {
                File.WriteAllText(UsersLog, "started\n");
                Main main = Gui.Start();
                TextBox logging = Gui.Field<TextBox>(main, "m_logging");
                Assert.Equal("started\n", logging.Text);

                File.AppendAllText(UsersLog, "appended\n");
                Gui.Until(() => logging.Text == "started\nappended\n");

                // While the Configuration tab is selected, a line appended during half a second of
                // pumping does not reach the box; selecting Logging again, which pumps 100 ms,
                // shows it.
                MainTests.Select(main, "m_tabConfig");
                File.AppendAllText(UsersLog, "meanwhile\n");
                Gui.Pump(500);
                Assert.Equal("started\nappended\n", logging.Text);
                MainTests.Select(main, "m_tabLogging");
                Assert.Equal("started\nappended\nmeanwhile\n", logging.Text);
            });
        }

        private const string SaveAs = "\"^Save As$\"";

        // Clicks Get logs and answers the save dialog from outside, as a user types the zip's name.
        // Save As windows that exist before the click are earlier dialogs and are passed over. A
        // dialog still open after a minute is cancelled and fails the test.
        private static void GetLogs(Main main, string zip)
        {
            // The ids of Save As windows already open are passed to sh as positional arguments, so
            // the loop's case on " $* " skips them and only a new visible dialog gets the typed
            // path and Return.
            Process earlier = Process.Start(new ProcessStartInfo("xdotool", "search --name " + SaveAs) { UseShellExecute = false, RedirectStandardOutput = true });
            string earlierIds = earlier.StandardOutput.ReadToEnd().Replace('\n', ' ');
            earlier.WaitForExit();
            Process user = Process.Start("sh", "-c 'while :; do for w in $(xdotool search --onlyvisible --name " + SaveAs + "); do case \" $* \" in *\" $w \"*) ;; *) xdotool mousemove --window $w 10 10 sleep 0.5 type \"" + zip + "\" && xdotool key Return; exit;; esac; done; sleep 0.1; done' sh " + earlierIds);

            bool unanswered = false;
            System.Windows.Forms.Timer deadline = new System.Windows.Forms.Timer();
            // A UI-thread timer still ticks while PerformClick sits in the modal dialog's message
            // loop, so after 60000 ms it can cancel the dialog and let the click return.
            deadline.Interval = 60000;
            deadline.Tick += (sender, e) =>
            {
                deadline.Stop();
                unanswered = true;
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Save As").ToList())
                {
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            deadline.Start();
            Gui.Field<Button>(main, "m_getLogs").PerformClick();
            deadline.Dispose();
            // If no new dialog appears, the shell loop polls forever, so it is killed after 5 s.
            if (!user.WaitForExit(5000))
            {
                user.Kill();
            }
            Assert.False(unanswered, "the save dialog was not answered in a minute");
        }

        [Fact]
        public void GetLogsZipsTheLogFolderAndConfigFiles()
        {
            Gui.Run(() =>
            {
                File.WriteAllText(UsersLog, "user line\n");
                File.WriteAllText(Path.Combine(Gui.LogDir, "other.log"), "other line\n");
                Main main = Gui.Start();

                string zip = Path.Combine(Gui.Folder, "logs.zip");
                GetLogs(main, zip);
                Assert.Empty(Gui.Messages);
                Assert.False(Gui.Field<ProgressBar>(main, "m_progressZip").Visible);
                using (ZipFile zf = new ZipFile(zip))
                {
                    // Ordinal order puts the Config/ folder entry and its five xml files before
                    // the lowercase log names, which sit at the archive's root.
                    Assert.Equal(
                        new[] { "Config/", "Config/Config.xml", "Config/DEBUG-Perf-log.xml", "Config/DEBUG-log.xml", "Config/ERROR-log.xml", "Config/No-log.xml", "other.log", "users.log" },
                        zf.Cast<ZipEntry>().Select(entry => entry.Name).OrderBy(name => name, StringComparer.Ordinal));
                    using (StreamReader reader = new StreamReader(zf.GetInputStream(zf.GetEntry("users.log"))))
                    {
                        Assert.Equal("user line\n", reader.ReadToEnd());
                    }
                }

                // With one expected configuration file gone, compressing fails: a single message
                // box reports it, Gui answers it Yes, and the form stays open.
                File.Delete("DEBUG-log.xml");
                GetLogs(main, Path.Combine(Gui.Folder, "missing.zip"));
                Assert.Single(Gui.Messages);
                Assert.StartsWith("Compress log files: Error. Impossible to compress log files", Gui.Messages[0]);
                Assert.True(main.Visible);
            });
        }
    }
}
