/*
 * Drives the Main form through Gui on the UI thread. It covers a visible or tray start, the
 * Configuration tab filled from the shipped Config.xml, the cache size key filter and memory
 * gauge, Apply's checks and output, the startup balloon, the About version and the close
 * confirmation. Expected memory figures come from /proc/meminfo, the same source
 * stubs/Management.cs answers from. Private controls are reached by field name, so renaming one
 * breaks these tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace XTGatewayConf.Tests
{
    public class MainTests
    {
        /// <summary>
        /// Gives the bytes of MemTotal as a double for the tests' divisions: 8000000 kB gives
        /// 8192000000.
        /// </summary>
        internal static double PhysicalMemory()
        {
            return double.Parse(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+)").Groups[1].Value) * 1024;
        }

        /// <summary>
        /// TabPages is indexed by the page's Name; the 100 ms pump lets the selection's handlers
        /// run before the caller asserts.
        /// </summary>
        internal static void Select(Main main, string tabPage)
        {
            TabControl tabs = Gui.Field<TabControl>(main, "m_tabs");
            tabs.SelectedTab = tabs.TabPages[tabPage];
            Gui.Pump(100);
        }

        /// <summary>
        /// Closing the balloons found means the next call reports only balloons shown after this
        /// one.
        /// </summary>
        private static string[] Balloons()
        {
            Form[] balloons = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "BalloonWindow").ToArray();
            foreach (Form balloon in balloons)
            {
                balloon.Close();
            }
            return balloons.Select(b => b.Text).ToArray();
        }

        [Fact]
        public void StartShowsTheTabsAndStatusStrip_MinimizedStartsInTheTray()
        {
            Gui.Run(() =>
            {
                Main main = Gui.Start();
                Assert.True(main.Visible);
                Assert.Equal(new[] { "Logging", "Configuration", "About" }, Gui.Field<TabControl>(main, "m_tabs").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.True(Gui.Field<StatusStrip>(main, "m_status").Visible);
                Gui.Stop(main);

                // A minimized start stays hidden until the tray icon's double click restores it to
                // a normal window.
                Main tray = Gui.Start(true);
                Assert.False(tray.Visible);
                Gui.Raise(Gui.Field<NotifyIcon>(tray, "m_sysTray"), "OnDoubleClick", EventArgs.Empty);
                Assert.True(tray.Visible);
                Assert.Equal(FormWindowState.Normal, tray.WindowState);

                Gui.Stop(tray);

                tray = Gui.Start(true);
                Assert.False(tray.Visible);
                Gui.Field<ToolStripMenuItem>(tray, "m_menuRestore").PerformClick();
                Assert.True(tray.Visible);
                Assert.Equal(FormWindowState.Normal, tray.WindowState);
            });
        }

        [Fact]
        public void ConfigurationTabShowsConfigXml()
        {
            Gui.Run(() =>
            {
                Main main = Gui.Start();
                Select(main, "m_tabConfig");
                // The shipped sizes, 268435456 and 67108864 bytes, show as 256 and 64 with the MB
                // unit, each being that many times 2^20.
                Assert.Equal("256", Gui.Field<TextBox>(main, "m_hCacheSize").Text);
                Assert.Equal("MB", Gui.Field<ComboBox>(main, "m_hCacheType").Text);
                Assert.Equal("64", Gui.Field<TextBox>(main, "m_lCacheSize").Text);
                Assert.Equal("MB", Gui.Field<ComboBox>(main, "m_lCacheType").Text);
                Assert.NotEmpty(Gui.Field<FlowLayoutPanel>(main, "m_hMemoryGauge").Controls);
                Assert.NotEmpty(Gui.Field<FlowLayoutPanel>(main, "m_lMemoryGauge").Controls);
                // For example, 8192000000 bytes / 2^30 = 7.629..., rounded to two places gives
                // 7.63 GB.
                Assert.Equal(Math.Round(PhysicalMemory() / Math.Pow(2, 30), 2) + " GB", Gui.Field<TextBox>(main, "m_physicalMemory").Text);
                Assert.True(Gui.Field<RadioButton>(main, "m_errorLog").Checked);
            });
        }

        [Fact]
        public void CacheSizeKeyFilterAndGauge()
        {
            Gui.Run(() =>
            {
                Main main = Gui.Start();
                Select(main, "m_tabConfig");
                TextBox size = Gui.Field<TextBox>(main, "m_hCacheSize");
                ComboBox unit = Gui.Field<ComboBox>(main, "m_hCacheType");
                FlowLayoutPanel gauge = Gui.Field<FlowLayoutPanel>(main, "m_hMemoryGauge");
                // Raises KeyDown on the size box and reports whether the handler left
                // SuppressKeyPress unset, that is, whether it let the key through.
                Func<Keys, bool> passes = key =>
                {
                    KeyEventArgs e = new KeyEventArgs(key);
                    Gui.Raise(size, "OnKeyDown", e);
                    return !e.SuppressKeyPress;
                };

                // Digits pass from the number pad or with Shift on the top row, Back passes, and
                // letters are refused.
                Assert.True(passes(Keys.D5 | Keys.Shift));
                Assert.False(passes(Keys.D5));
                Assert.True(passes(Keys.NumPad5));
                Assert.True(passes(Keys.Back));
                Assert.False(passes(Keys.A));
                size.Text = "256";
                // The decimal key passes while the text has no separator and is refused once it
                // holds the current culture's separator, so at most one can be typed.
                Assert.True(passes(Keys.Decimal));
                size.Text = "2" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "5";
                Assert.False(passes(Keys.Decimal));

                // Half of memory takes half of the gauge's inner height in 5 px blocks, each with
                // a 1 px margin; a KB unit asks for more than the gauge holds
                int inner = gauge.Height - gauge.Padding.Vertical;
                // With index 0, the typed number (half of physical memory) fills half the gauge:
                // an inner height of 300 px gives 300 / 2 / 5 = 30 blocks, and the KB unit gives
                // 300 / 6 = 50.
                unit.SelectedIndex = 0;
                size.Text = (PhysicalMemory() / 2).ToString();
                Gui.Raise(size, "OnLeave", EventArgs.Empty);
                Assert.Equal(inner / 2 / 5, gauge.Controls.Count);
                // The unit change redraws the gauge without a Leave, and switching back shrinks it
                // again, so blocks are replaced rather than added.
                unit.SelectedIndex = 1;
                Assert.Equal(inner / 6, gauge.Controls.Count);
                unit.SelectedIndex = 0;
                Assert.Equal(inner / 2 / 5, gauge.Controls.Count);
            });
        }

        [Fact]
        public void ApplyRefusesBadSizesAndWritesGoodOnes()
        {
            Gui.Run(() =>
            {
                Main main = Gui.Start();
                Select(main, "m_tabConfig");
                // Kept to prove that a refused Apply leaves the file unchanged.
                string shipped = File.ReadAllText("Config.xml");
                Button apply = Gui.Field<Button>(main, "m_apply");
                TextBox low = Gui.Field<TextBox>(main, "m_lCacheSize");

                // 4 MB is under the 8 MB floor, so Apply only shows the warning box.
                low.Text = "4";
                apply.PerformClick();
                Assert.Equal(new[] { "Warning: Low res cache size must be bigger than 8MB.\nApply aborted!" }, Gui.Messages);
                // This is one MB over the limit: on an 8192 MB machine 7693 is typed, where the
                // limit is 8192 - 500 = 7692.
                low.Text = (PhysicalMemory() / Math.Pow(2, 20) - 499).ToString();
                apply.PerformClick();
                Assert.Contains("Low res cache size limit is your physical memory minus 500MB", Gui.Messages[1]);
                Assert.Equal(shipped, File.ReadAllText("Config.xml"));

                // A valid size adds no message box; 32 MB is written as 32 × 2^20 = 33554432 bytes
                // on the 2MB entry, and the debug perf level names its xml file and enables
                // PerfLog.
                low.Text = "32";
                Gui.Field<RadioButton>(main, "m_debugPerfLog").Checked = true;
                apply.PerformClick();
                Assert.Equal(2, Gui.Messages.Count);
                string written = File.ReadAllText("Config.xml");
                Assert.Contains("<LogConfig>DEBUG-Perf-log.xml</LogConfig>", written);
                Assert.Contains("<PerfLog disabled=\"false\" />", written);
                Assert.Contains("<CacheSizes type=\"2MB\" size=\"33554432\" />", written);

                Gui.Stop(main);
                main = Gui.Start();
                Assert.Equal("256", Gui.Field<TextBox>(main, "m_hCacheSize").Text);
                Assert.Equal("32", Gui.Field<TextBox>(main, "m_lCacheSize").Text);
                Assert.True(Gui.Field<RadioButton>(main, "m_debugPerfLog").Checked);

                // A missing, unreadable or sectionless Config.xml is written anew
                Select(main, "m_tabConfig");
                // Each pass writes what the controls still hold from the reload, 256 MB high and
                // 32 MB low with debug perf logging, whatever the old file contained.
                foreach (string content in new[] { null, "<Config", "<Config />" })
                {
                    File.Delete("Config.xml");
                    if (content != null)
                    {
                        File.WriteAllText("Config.xml", content);
                    }
                    Gui.Field<Button>(main, "m_apply").PerformClick();
                    written = File.ReadAllText("Config.xml");
                    Assert.Contains("<CacheSizes type=\"8MB\" size=\"268435456\" />", written);
                    Assert.Contains("<CacheSizes type=\"2MB\" size=\"33554432\" />", written);
                    Assert.Contains("<PerfLog disabled=\"false\" />", written);
                }
            });
        }

        [Fact]
        public void StartupCheckWarnsOfUnconfiguredCaches()
        {
            Gui.Run(() =>
            {
                Gui.Stop(Gui.Start());
                Assert.Empty(Balloons());

                // Zeroing both cache sizes in the file makes the next start show a single balloon
                // warning.
                File.WriteAllText("Config.xml", File.ReadAllText("Config.xml").Replace("size=\"268435456\"", "size=\"0\"").Replace("size=\"67108864\"", "size=\"0\""));
                Gui.Stop(Gui.Start());
                Assert.Equal(new[] { "The caches are not configured. Please configure it or run setup again." }, Balloons());

                // A Config.xml with no sections also counts as unconfigured and warns once.
                File.WriteAllText("Config.xml", "<Config />");
                Gui.Stop(Gui.Start());
                Assert.Single(Balloons());
            });
        }

        [Fact]
        public void AboutTabShowsTheVersion()
        {
            Gui.Run(() =>
            {
                Main main = Gui.Start();
                Select(main, "m_tabAbout");
                // The label must equal the assembly's informational version attribute.
                Assert.Equal(typeof(Main).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, Gui.Field<Label>(main, "m_xtgatewayVersion").Text);
            });
        }

        [Fact]
        public void CloseAsksAndYesEndsTheStatusThread()
        {
            Gui.Run(() =>
            {
                Main main = Gui.Start();
                ToolStripMenuItem close = Gui.Field<ToolStripMenuItem>(main, "m_menuClose");
                // Answering No to the exit warning leaves the form shown and its status thread
                // alive.
                Gui.Answer = DialogResult.No;
                close.PerformClick();
                Assert.Single(Gui.Messages);
                Assert.StartsWith("XTGateway Warning: You are exiting", Gui.Messages[0]);
                Assert.True(main.Visible);
                Assert.True(Gui.Field<System.Threading.Thread>(main, "statusThread").IsAlive);

                // Answering Yes disposes the form, and its status thread must end within 3 s.
                Gui.Answer = DialogResult.Yes;
                close.PerformClick();
                Assert.True(main.IsDisposed);
                Assert.True(Gui.Field<System.Threading.Thread>(main, "statusThread").Join(3000));
            });
        }
    }
}
