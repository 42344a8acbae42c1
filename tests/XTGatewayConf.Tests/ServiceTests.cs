/*
 * Drives the configuration window against the XTGateway service and checks that the status bar,
 * tray menu, install menu and tray icon follow it. The service's state is read from a
 * one-character file under Gui.Folder: '1' pairs with "Service stopped", '4' with "Service
 * running", and no file with "not installed". Helpers run XTGateway with a switch, can overwrite
 * that file, and wait through Gui.Until until the label and the file agree. The Apply & reboot
 * test samples the file from a second thread to see whether the service was stopped along the way.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace XTGatewayConf.Tests
{
    public class ServiceTests
    {
        // Where the service control manager's stand-in keeps the service's state
        private static string StateFile
        {
            get { return Path.Combine(Gui.Folder, "Services", "XTGateway"); }
        }

        // The service's state, '\0' when not installed
        private static char State()
        {
            return File.Exists(StateFile) ? File.ReadAllText(StateFile)[0] : '\0';
        }

        /// <summary>
        /// Runs XTGateway with the switch and waits for it to exit, so the state file is settled
        /// before the optional state is written over it; passing '\0' leaves whatever the program
        /// wrote.
        /// </summary>
        private static void Service(string argument, char state = '\0')
        {
            Process.Start("XTGateway", argument).WaitForExit();
            if (state != '\0')
            {
                File.WriteAllText(StateFile, state.ToString());
            }
        }

        /// <summary>
        /// Both the label text and the file must match at once, so a label that is updated before
        /// or after the file does not end the wait early.
        /// </summary>
        private static void WaitFor(Main main, string status, char state)
        {
            Gui.Until(() => Gui.Field<ToolStripStatusLabel>(main, "m_serviceStatus").Text == status && State() == state);
        }

        // The stopped and running icons are the same blank placeholder: the tray icon is checked to be set anew
        private static void AssertStatus(Main main, Color color, string trayItem, bool trayItemEnabled, string installItem, ref Icon icon)
        {
            Assert.Equal(color, Gui.Field<ToolStripStatusLabel>(main, "m_serviceStatus").ForeColor);
            ToolStripMenuItem tray = Gui.Field<ToolStripMenuItem>(main, "m_menuService");
            Assert.Equal(trayItem, tray.Text);
            Assert.Equal(trayItemEnabled, tray.Enabled);
            Assert.Equal(installItem, Gui.Field<ToolStripMenuItem>(main, "installServiceToolStripMenuItem").Text);
            Assert.NotSame(icon, Gui.Field<NotifyIcon>(main, "m_sysTray").Icon);
            // Written back through ref so that the next call in the same test compares against
            // this icon.
            icon = Gui.Field<NotifyIcon>(main, "m_sysTray").Icon;
        }

        [Fact]
        public void StatusFollowsTheService()
        {
            Gui.Run(() =>
            {
                Main main = Gui.Start();
                // The first report may come before the test can take the icon: that "not installed"
                // sets it anew is checked in the last step, after "running"
                Icon icon = null;
                WaitFor(main, "Service not installed", '\0');
                AssertStatus(main, Color.Brown, "Install service", true, "Install service", ref icon);

                // After "-i" alone, the wait below expects the file to read '1', which pairs with
                // stopped.
                Service("-i");
                WaitFor(main, "Service stopped", '1');
                AssertStatus(main, Color.Red, "Start service", true, "Uninstall service", ref icon);

                // Removes the service and installs it again, then forces the file to '4' so that
                // the window reports it as running.
                Service("-r");
                Service("-i", '4');
                WaitFor(main, "Service running", '4');
                AssertStatus(main, Color.Green, "Stop service", true, "Uninstall service", ref icon);

                Service("-r");
                WaitFor(main, "Service not installed", '\0');
                AssertStatus(main, Color.Brown, "Install service", true, "Install service", ref icon);
            });
        }

        [Fact]
        public void InstallAndUninstallFromTheMenus()
        {
            Gui.Run(() =>
            {
                Main main = Gui.Start();
                ToolStripMenuItem install = Gui.Field<ToolStripMenuItem>(main, "installServiceToolStripMenuItem");
                WaitFor(main, "Service not installed", '\0');
                // From "not installed" this item both installs and starts, so the wait is for '4'
                // rather than '1'.
                install.PerformClick();
                WaitFor(main, "Service running", '4');

                // The same item now uninstalls; the first test shows its text turning into
                // "Uninstall service" once installed.
                install.PerformClick();
                WaitFor(main, "Service not installed", '\0');

                // With no service, the tray item reads "Install service", and clicking it also
                // leaves the service running.
                Gui.Field<ToolStripMenuItem>(main, "m_menuService").PerformClick();
                WaitFor(main, "Service running", '4');
            });
        }

        [Fact]
        public void StartAndStopFromTheMenus()
        {
            Gui.Run(() =>
            {
                Service("-i");
                Main main = Gui.Start();
                ToolStripMenuItem tray = Gui.Field<ToolStripMenuItem>(main, "m_menuService");
                WaitFor(main, "Service stopped", '1');
                Gui.Field<ToolStripMenuItem>(main, "startServiceToolStripMenuItem").PerformClick();
                WaitFor(main, "Service running", '4');
                Gui.Field<ToolStripMenuItem>(main, "stopServiceToolStripMenuItem").PerformClick();
                WaitFor(main, "Service stopped", '1');

                // The tray item toggles: it starts a stopped service and stops a running one.
                tray.PerformClick();
                WaitFor(main, "Service running", '4');
                tray.PerformClick();
                WaitFor(main, "Service stopped", '1');
            });
        }

        [Fact]
        public void ApplyAndRebootRestartsTheServiceWithGoodSizesOnly()
        {
            Gui.Run(() =>
            {
                // Begins from an installed service already marked as running, which the restart
                // must return to.
                Service("-i", '4');
                Main main = Gui.Start();
                MainTests.Select(main, "m_tabConfig");
                WaitFor(main, "Service running", '4');
                // Kept so that the rejected apply can be shown to leave the file byte for byte
                // unchanged.
                string shipped = File.ReadAllText("Config.xml");
                Button applyNReboot = Gui.Field<Button>(main, "m_applyNReboot");
                TextBox high = Gui.Field<TextBox>(main, "m_hCacheSize");

                // Every state the service goes through while Apply & reboot runs, read while it is added to
                ConcurrentQueue<char> seen = new ConcurrentQueue<char>();
                bool watching = true;
                Thread watcher = new Thread(() =>
                {
                    while (watching)
                    {
                        seen.Enqueue(State());
                        // Sampling every 20 ms is meant to catch a short stopped state between
                        // stop and start.
                        Thread.Sleep(20);
                    }
                });
                watcher.Start();

                // A size of 4 is refused: a single message is shown, the file stays as shipped,
                // and no '1' means the service was never stopped.
                high.Text = "4";
                applyNReboot.PerformClick();
                Assert.Single(Gui.Messages);
                Assert.Equal(shipped, File.ReadAllText("Config.xml"));
                Assert.DoesNotContain('1', seen);

                // 512 is accepted and written as 512 × 1048576 = 536870912 bytes; a sampled '1'
                // followed by a final '4' shows a stop and then a restart.
                high.Text = "512";
                applyNReboot.PerformClick();
                // The watcher is stopped and joined before the checks, so seen no longer grows
                // while it is read.
                watching = false;
                watcher.Join();
                Assert.Single(Gui.Messages);
                Assert.Contains("<CacheSizes type=\"8MB\" size=\"536870912\" />", File.ReadAllText("Config.xml"));
                Assert.Contains('1', seen);
                Assert.Equal('4', State());
            });
        }
    }
}
