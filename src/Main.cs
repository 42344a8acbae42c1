/*
 * Windows Forms front end that configures and watches the XTGateway Windows service. The
 * constructor allows a single instance through a named mutex, creates the log folder and file,
 * prepares a FileSystemWatcher, reads physical memory through WMI, starts a background thread that
 * polls the service, and loads Config.xml. The logging tab shows the tail of users.log, reloaded
 * on the UI thread through BeginInvoke whenever the watcher fires. The configuration tab edits two
 * cache sizes, drawn as block gauges scaled to physical memory, and a log level; WriteXML writes
 * them back and can be followed by a service restart. The polling thread posts statuses to
 * OnServiceStatusChange, which rewrites menu texts that the click handlers then branch on, so
 * those strings are shared state.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceProcess;
using System.Globalization;


namespace XTGatewayConf
{
    public partial class Main : Form
    {
        /// <summary>
        /// Height in pixels of one gauge block; SetGauge uses it to turn pixels into a block count,
        /// IsMaxGauge to cap that count.
        /// </summary>
        private static int m_gaugeBlockSize = 5;

        // Watcher on log file
        private FileSystemWatcher watcher;
        /// <summary>
        /// Signature used to post LogFileChanged from the watcher's thread to the UI thread.
        /// </summary>
        private delegate void FileChanged();
        // String containing log file name
        private string m_file = @"c:\TorbetorLogs\XTGateway\users.log";            

        // Physical memory on the pc
        private double m_physicalMemorySize = 0;

        // Thread that checks for the service status
        private Thread statusThread;
        /// <summary>
        /// Carries a status from the polling thread to OnServiceStatusChange; the thread posts 0,
        /// which is no defined ServiceControllerStatus member, when the service can't be found.
        /// </summary>
        private delegate void ServiceStatusChange(ServiceControllerStatus status);
        /// <summary>
        /// Starts unsignaled; ServiceStatusThread loops until it is set, which Main_FormClosing
        /// does on a confirmed exit.
        /// </summary>
        private ManualResetEvent m_ServiceStatusStop = new ManualResetEvent(false);

        // Defines if the app should start minimized or not
        private bool m_runMinimized = false;

        // Mutex preventing two instances from running
        private Mutex m_runningMutex;

		#region Constructors

        /// <summary>
        /// Opens the window normally; the bool overload handles start-up minimized.
        /// </summary>
        public Main() : this(false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="minimized">start minimized if true. Start normally if false</param>
        public Main( bool minimized )
		{
            // Asks for initial ownership of a named mutex; if another running instance already
            // holds it, this thread doesn't get it and the WaitOne(0) below fails at once.
            m_runningMutex = new Mutex(true, "XTGatewayConf");
            if (!m_runningMutex.WaitOne(0, false))
            {
                // Shown before the process ends so the user knows where the running instance is.
                MessageBox.Show("XTGatewayConf is already running. To close it, right click on the icon in the Systray and click close", "XTGatewayConf warning", MessageBoxButtons.OK);
                // Exit only asks message loops to end and the constructor would go on, so the
                // process is killed next to stop the rest of construction.
                Application.Exit();
                Process.GetCurrentProcess().Kill();
            }

            // Must run before any line below, since they all touch designer controls such as
            // m_tabs, m_sysTray and the text boxes.
            InitializeComponent();

            // Product version from the assembly attributes, shown on the About tab.
            m_xtgatewayVersion.Text = System.Windows.Forms.Application.ProductVersion;
                        
            // create log directory if it doesn't exist
            if (!System.IO.Directory.Exists(@"c:\TorbetorLogs\XTGateway\"))
            {
                // Creates the parent folder first; the watcher constructed below throws
                // ArgumentException when its folder doesn't exist.
                if (!System.IO.Directory.Exists(@"c:\TorbetorLogs"))
                {
                    System.IO.Directory.CreateDirectory(@"c:\TorbetorLogs");
                }
                System.IO.Directory.CreateDirectory(@"c:\TorbetorLogs\XTGateway\");
            }

            // File.Create returns an open stream; closing it at once leaves an empty file without
            // holding a handle on it.
            if (!File.Exists(m_file))
            {
                // Create the file
                File.Create(m_file).Close();
            }
            // initializing Watcher
            watcher = new FileSystemWatcher(@"c:\TorbetorLogs\XTGateway\", "users.log");
            
            // Both events go to UpdateFileInfo; nothing is raised until m_tabs_Selected sets
            // EnableRaisingEvents for the logging tab.
            watcher.Changed += new FileSystemEventHandler(UpdateFileInfo);
            watcher.Created += new FileSystemEventHandler(UpdateFileInfo);

            // Call m_tabs_Selected to show where we are on start
            // Selected isn't raised for the tab shown at startup (index 0, the logging tab), so it
            // is called by hand to load the log and arm the watcher.
            m_tabs_Selected(m_tabs, new TabControlEventArgs(m_tabs.SelectedTab, m_tabs.SelectedIndex, TabControlAction.Selected));

            // Get physical memory. If error retry 5 times
            bool success = true;
            // Counts failed WMI queries; the loop ends on the first success or on the fifth
            // failure, with 300 ms between tries, so at most about 1.5 s of waiting in the
            // constructor.
            int countError = 0;
            // Shows "0 Bytes" until a query succeeds; if all five fail, m_physicalMemorySize stays
            // 0.
            SetPhysicalMemory(0);
            do
            {
                try
                {
                    // Win32_ComputerSystem normally has one instance; if several came back, each
                    // would overwrite the size and the last would win.
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_ComputerSystem");
                    foreach (ManagementObject share in searcher.Get())
                    {
                        // TotalPhysicalMemory is a byte count; it is kept as a double for the
                        // ratio in SetGauge and the limit in CheckCacheSize.
                        SetPhysicalMemory(Convert.ToDouble(share["TotalPhysicalMemory"]));
                    }
                    success = true;
                }
                catch (ManagementException)
                {
                    success = false;
                    countError++;
                    System.Threading.Thread.Sleep(300);
                }
                catch (Exception)
                {
                    success = false;
                    countError++;
                    System.Threading.Thread.Sleep(300);
                }
            } while ((success == false) && (countError < 5));

            // Creates thread that updates service status
            statusThread = new Thread(new ThreadStart(ServiceStatusThread));
            // A thread created this way is a foreground thread, so it keeps the process alive
            // until m_ServiceStatusStop is set.
            statusThread.Start();

            // Hide progress bar on zipping
            m_progressZip.Visible = false;

            // Start minimized if true
            m_runMinimized = minimized;

            // Load XML Config file
            LoadXML();            

            // Check config
            CheckConfig();

            
        }

        /// <summary>
        /// Checks for bad configuration
        /// </summary>
        private void CheckConfig()
        {
            // Both getters parse the text boxes, so both read 0 when Config.xml was missing,
            // unreadable or held zero sizes; one zero cache alone raises no warning.
            if ((HCacheSize == 0) && (LCacheSize == 0))
            {
                m_sysTray.ShowBalloonTip(10000, "XTGateway - Invalid configuration", "The caches are not configured. Please configure it or run setup again.", ToolTipIcon.Error);
            }
        }

        /// <summary>
        /// Branches on the page's Name. The watcher raises events only while the logging tab is
        /// shown, and entering it reloads the file because changes made while it was off were
        /// missed. Entering the configuration tab rereads Config.xml, which drops unsaved edits.
        /// </summary>
        private void m_tabs_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage.Name == "m_tabLogging")
            {
                LogFileChanged();
                watcher.EnableRaisingEvents = true;
            }
            else if (e.TabPage.Name == "m_tabConfig")
            {
                // disable automatic fetch of log file
                watcher.EnableRaisingEvents = false;
                LoadXML();
            }
            else if (e.TabPage.Name == "m_tabAbout")
            {
                watcher.EnableRaisingEvents = false;
                LoadAbout();
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Don't close the form if windows is shutting down
            if (e.CloseReason == CloseReason.WindowsShutDown || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                // On shutdown or Task Manager the close goes ahead with no prompt, and neither the
                // stop event nor the mutex is touched.
                return;
            }

            // Yes lets the close proceed; No falls through to the cancel below.
            if (MessageBox.Show("You are exiting XTGateway Configuration. This action doesn't stop the service. Would you like to continue?", "XTGateway Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Stop thread that checks service status
                if (m_ServiceStatusStop != null)
                {
                    // The polling thread sees this on its next loop check, within about one or two
                    // of its one-second passes.
                    m_ServiceStatusStop.Set();
                }
                // Released here on the UI thread, the thread that took ownership in the
                // constructor, as ReleaseMutex requires.
                m_runningMutex.ReleaseMutex();
                return;
            }
            
            // Keeps the form and the polling thread running.
            e.Cancel = true;
        }
        #endregion

        #region Service Menu



        private void startServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ServiceStart();
        }

        private void stopServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ServiceStop();
        }

        private void installServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The text is set by OnServiceStatusChange: "Install service" when the service can't
            // be found, "Uninstall service" for every known status.
            if (installServiceToolStripMenuItem.Text == "Install service")
            {
                ServiceInstall();
                // ServiceInstall returns once the installer has exited, or after 5 s, so the
                // service is registered before ServiceStart.
                Thread.Sleep(100);
                ServiceStart();
            }
            else if (installServiceToolStripMenuItem.Text == "Uninstall service")
            {
                // Returns without waiting for the uninstaller; the polling thread later reports
                // the missing service.
                ServiceUninstall();
            }

        }

        #endregion Service Menu

        #region Minimize and traytray

        private void Main_Resize(object sender, EventArgs e)
        {
            // A minimized form is hidden, so only the tray icon remains; double click or Restore
            // brings it back.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        private void m_sysTray_DoubleClick(object sender, EventArgs e)
        {
            // Show comes first because a hidden form stays hidden whatever its WindowState.
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void m_menuClose_Click(object sender, EventArgs e)
        {
            // Goes through Main_FormClosing, so the exit prompt still applies.
            this.Close();
        }

        private void m_menuRestore_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void m_menuService_Click(object sender, EventArgs e)
        {
            // "Start service" starts the service and "Install service" installs and starts it, as
            // the status strip's item does: OnServiceStatusChange sets both items to that text
            // together. Every other text goes to ServiceStop.
            if (m_menuService.Text == "Start service")
            {
                ServiceStart();
            }
            else if (m_menuService.Text == "Install service")
            {
                installServiceToolStripMenuItem_Click(sender, e);
            }
            else
            {
                ServiceStop();
            }
        }

        #endregion Minimize and traytray


        private void Main_Shown(object sender, EventArgs e)
        {
            // Set by the constructor's argument, which has already run by the time Shown is
            // raised.
            if (m_runMinimized)
            {
                this.WindowState = FormWindowState.Minimized;
                // Main_Resize ignores its arguments, so nulls are passed to hide the form right
                // after minimizing it.
                Main_Resize(null, null);
            }
        }

        #region Logging

        /// <summary>
        /// Copies every file in the log folder to a fresh temp folder, zips that folder, then
        /// reopens the archive to add the five config files under "Config". The progress bar steps
        /// through 0, 25, 50 and 100. Any exception ends in one error box.
        /// </summary>
        private void m_getLogs_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Zip file (*.zip)|*.zip";
            fileDialog.AddExtension = true;
            fileDialog.CheckPathExists = true;
            fileDialog.RestoreDirectory = true;
            fileDialog.ValidateNames = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    m_progressZip.Value = 0;
                    m_progressZip.Visible = true;

                    string logDir = @"c:\TorbetorLogs\XTGateway\";
                    // Deleted first so leftovers from an earlier run can't end up in the archive.
                    string tempDir = Path.Combine(System.Environment.GetEnvironmentVariable("TEMP"), "XTGatewayLog");
                    if (Directory.Exists(tempDir))
                    {
                        Directory.Delete(tempDir, true);
                    }
                    Directory.CreateDirectory(tempDir);

                    // Top-level files only; subfolders of the log folder aren't collected.
                    string[] logFiles = Directory.GetFiles(logDir);

                    string fileToCompress;
                    foreach (string file in logFiles)
                    {
                        fileToCompress = Path.GetFileName(file);
                        string fileToCompress_dest = Path.Combine(tempDir, fileToCompress);
                        // Overwrite is allowed, though the folder was just emptied.
                        File.Copy(file, fileToCompress_dest, true);
                    }
                    m_progressZip.Value = 25;

			        // CreateZip with recurse false writes the files of tempDir at the archive's
			        // root.
			        ICSharpCode.SharpZipLib.Zip.FastZip zip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                    // Zip all files in temp directory
                    zip.CreateZip(fileDialog.FileName, tempDir, false, "");
                    // Open the zip file that was just created

                    using (ICSharpCode.SharpZipLib.Zip.ZipFile zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(fileDialog.FileName))
                    {
                        m_progressZip.Value = 50;

                        // Compress config files
						string[] configFiles = { "Config.xml", "No-log.xml", "DEBUG-log.xml", "DEBUG-Perf-log.xml", "ERROR-log.xml" };

						// adds the config files and places them into the sub folder "Config"
						zf.BeginUpdate();
						// Adds an explicit folder entry so the config files appear grouped under
						// it.
						zf.AddDirectory("Config");

						foreach (string file in configFiles)
						{
							zf.Add(file, Path.Combine("Config\\", file));	
						}

                        m_progressZip.Value = 100;

						// updates the archive
						zf.CommitUpdate();
						// CommitUpdate writes the added entries; Close then releases the file
						// before the using block ends.
						zf.Close();

                        m_progressZip.Visible = false;

                    }

                    // Removed only after the archive is complete, since the copies were its
                    // source.
                    if (Directory.Exists(tempDir))
                    {
                        Directory.Delete(tempDir, true);
                    }
                }
                catch (Exception exc)
                {
                    // Shown for any failure, whether copying, zipping or adding a config file.
                    MessageBox.Show("Error. Impossible to compress log files: \n" + exc.Message, "Compress log files", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			    
            }

        }

        // called when log file changed in a way detectable by watcher
        public void UpdateFileInfo(object sender, System.IO.FileSystemEventArgs e)
        {
            // Watcher events arrive on a thread-pool thread, where InvokeRequired is true, so the
            // reload is posted to the UI thread without blocking the watcher; a call already on
            // the UI thread does nothing.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new FileChanged(LogFileChanged));
            }
        }


        // Called when the log file changed, updates the textbox displaying the log file content
        private void LogFileChanged()
        {
            // Nothing happens when the file is gone; the text box keeps its last content.
            if (!File.Exists(m_file))
            {
                return;
            }

            StreamReader sr = null;
            FileStream fs = null;
            try
            {
                // FileShare.ReadWrite lets the file open while another process still has it open
                // for writing.
                fs = new FileStream(m_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                sr = new StreamReader(fs);
                string text = sr.ReadToEnd();
                // Keeps only the last MaxLength characters. With the TextBox default of 32767, a
                // 40000-character log starts at index 7233, so the newest lines stay visible.
                if (text.Length >= m_logging.MaxLength)
                {
                    int start = text.Length - m_logging.MaxLength;
                    text = text.Substring(start, m_logging.MaxLength);
                }
                m_logging.Text = text;
                // Puts the caret at the end so ScrollToCaret shows the newest lines.
                m_logging.Select(m_logging.Text.Length, 0);
                m_logging.ScrollToCaret();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (sr != null) sr.Close();
                if (fs != null) fs.Close();
            }

        }

        #endregion Logging

        #region Configuration
        
        // Sets physical memory. Display it in textbox
        private void SetPhysicalMemory(double size)
        {
            // Set size
            m_physicalMemorySize = size;

            // Set textbox
            // Units are powers of 1024, and only GB is rounded, to 2 decimals. So 1073741823 bytes
            // shows "1 GB", and 536870912 bytes shows "512 MB".
            double div = size / Math.Pow(2, 30);
            div = Math.Round(div, 2);
            if (div >= 1)
            {
                m_physicalMemory.Text = div.ToString() + " GB";
                return;
            }

            div = size / Math.Pow(2, 20);
            if (div >= 1)
            {
                m_physicalMemory.Text = div.ToString() + " MB";
                return;
            }

            div = size / Math.Pow(2, 10);
            if (div >= 1)
            {
                m_physicalMemory.Text = div.ToString() + " KB";
                return;
            }

            // Below 1 KB the raw byte count is shown.
            m_physicalMemory.Text = size.ToString() + " Bytes";
        }

        /// <summary>
        /// Adds one green block after the last one; the gauge's BottomUp flow stacks blocks from
        /// the bottom. Once IsMaxGauge is true, nothing is added.
        /// </summary>
        private void IncreaseGauge(FlowLayoutPanel gauge)
        {
            if (IsMaxGauge(gauge))
            {
                return;
            }

            PictureBox block = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(block)).BeginInit();
            block.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            // The panel's flow layout places the block, so this location doesn't decide where it
            // appears.
            block.Location = new System.Drawing.Point(3, 152);
            block.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            block.Name = "pictureBox1";
            // Fills the width inside the side padding: 55 - 3 - 3 = 49 px with the designer's
            // values.
            block.Size = new System.Drawing.Size(gauge.Width - gauge.Padding.Left - gauge.Padding.Right, m_gaugeBlockSize);
            block.TabIndex = 0;
            block.TabStop = false;
            gauge.Controls.Add(block);

            ((System.ComponentModel.ISupportInitialize)(block)).EndInit();

            
        }

        /// <summary>
        /// Removes the last block added, which BottomUp flow shows at the top.
        /// </summary>
        private void DecreaseGauge(FlowLayoutPanel gauge)
        {
            if (gauge.Controls.Count == 0)
            {
                // No more picture box!
                return;
            }
            int current_size = gauge.Controls.Count;
            gauge.Controls.RemoveAt(current_size - 1);
        }

        private bool IsMaxGauge(FlowLayoutPanel gauge)
        {
            // Each block takes m_gaugeBlockSize plus the 1 px bottom margin set in IncreaseGauge.
            // With the designer's 110 px height and 3/1 padding, 106 / 6 gives at most 17 blocks.
            int max_img = (gauge.Height - gauge.Padding.Top - gauge.Padding.Bottom) / (m_gaugeBlockSize + 1);
            if (gauge.Controls.Count >= max_img)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks which of the two gauges GetGauge returns.
        /// </summary>
        enum eCacheTypes
        {
            HighRes = 1,
            LowRes = 2
        }

        private FlowLayoutPanel GetGauge(eCacheTypes cacheType)
        {
            switch (cacheType)
            {
                case eCacheTypes.HighRes:
                    return m_hMemoryGauge;

                case eCacheTypes.LowRes:
                    return m_lMemoryGauge;
            }

            return null;    // shouldn't arrive here
        }

        private int GetGaugesize(FlowLayoutPanel gauge)
        {
            return gauge.Controls.Count;
        }
        /// <summary>
        /// Sets cache gauge on window
        /// </summary>
        /// <param name="size">Cache Size</param>
        /// <param name="cacheType">Cache type (high or low resolution)</param>
        private void SetGauge(double size, eCacheTypes cacheType)
        {
            FlowLayoutPanel gauge = GetGauge(cacheType);
            // Inner height in pixels times the cache's share of physical memory. With 106 px, 4 GB
            // physical and a 1 GB cache this is 26.5 px, which becomes 26 / 5 = 5 blocks below.
            double available_size = (gauge.Height - gauge.Padding.Top - gauge.Padding.Bottom) * size / m_physicalMemorySize;
            int proposed_gauge_size = ((int)available_size) / m_gaugeBlockSize;
            // If no exact proposition and the size is > 0, we display 1 picture (we don't want an empty gauge when size is > 0)
            if ((available_size > 0) && (proposed_gauge_size == 0))
            {
                proposed_gauge_size = 1;
            }

            int current_size = GetGaugesize(gauge);
            // Adds or removes one block per step until the count matches; additions past
            // IsMaxGauge's cap are ignored.
            for (int i = 0; i < Math.Abs(proposed_gauge_size - current_size); i++)
            {
                if (proposed_gauge_size > current_size)
                {
                    IncreaseGauge(gauge);
                }
                else
                {
                    DecreaseGauge(gauge);
                }
            }
        }
        
        // Helper function to set Cache size
        private void SetCacheSize(long size, TextBox txt, ComboBox sizeType)
        {
            // Picks the largest unit worth at least 1 and selects the matching combo index, in the
            // designer's order Bytes, KB, MB, GB. Only GB is rounded, to 3 decimals. So 805306368
            // bytes is 0.75 GB, under 1, and shows "768" with MB.
            double div = size;
            div = div / Math.Pow(2, 30);
            div = Math.Round(div, 3);
            if (div >= 1)
            {
                // Text is set before SelectedIndex because a changed index raises
                // SelectedIndexChanged, whose handler reads the new text to redraw the gauge.
                txt.Text = div.ToString();
                sizeType.SelectedIndex = 3;
                return;
            }

            div = size;
            div = div / Math.Pow(2, 20);
            if (div >= 1)
            {
                txt.Text = div.ToString();
                sizeType.SelectedIndex = 2;
                return;
            }

            div = size;
            div = div / Math.Pow(2, 10);
            if (div >= 1)
            {
                txt.Text = div.ToString();
                sizeType.SelectedIndex = 1;
                return;
            }


            txt.Text = size.ToString();
            sizeType.SelectedIndex = 0;
        }

        // returns size in bytes
        private long GetCacheSize(TextBox txt, ComboBox sizeType)
        {
            // Condition added to prevent crash when the textbox is empty
            if (txt.Text == "")
            {
                // An empty box counts as 0 bytes, which CheckCacheSize then rejects.
                return 0;
            }

            double tmp = 0.0;
            try
            {
                // Parses with the current culture, the same culture whose decimal separator the
                // KeyDown filters allow.
                tmp = Double.Parse(txt.Text);
            }
            catch (Exception)
            {
                // Bad input is replaced with "0" and counts as 0 bytes.
                MessageBox.Show("Cache size must be a valid number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt.Text = "0";
                tmp = 0.0;
            }
            // SelectedIndex -1, meaning no unit chosen, falls to the default and is treated as
            // bytes.
            switch (sizeType.SelectedIndex)
            {
                case 1:
                    tmp = tmp * Math.Pow(2, 10);
                    break;
                case 2:
                    tmp = tmp * Math.Pow(2, 20);
                    break;
                case 3:
                    tmp = tmp * Math.Pow(2, 30);
                    break;
                case 0:
                default:
                    break;
            }

            // The cast drops any fraction: "1.5" with KB gives 1536, and "0.1" with Bytes gives 0.
            return (long)tmp;
        }

        // High Res cache size in bytes
        public long HCacheSize
        {
            get
            {
                // Reparses the text box on every read, so each read of an invalid value shows the
                // error box again.
                return GetCacheSize(m_hCacheSize, m_hCacheType);
            }
            set
            {
                // Writes the number and unit into the text box and combo box instead of storing
                // the bytes.
                SetCacheSize(value, m_hCacheSize, m_hCacheType);
            }
        }

        // Low Res cache size in bytes
        public long LCacheSize
        {
            get
            {
                return GetCacheSize(m_lCacheSize, m_lCacheType);
            }
            set
            {
                SetCacheSize(value, m_lCacheSize, m_lCacheType);
            }
        }

        
        private void m_HCacheSize_Leave(object sender, EventArgs e)
        {
            // The gauge is redrawn only when focus leaves the box, not on each key.
            SetGauge(HCacheSize, eCacheTypes.HighRes);
        }

        private void m_HCacheSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Lets through top-row digits only with Shift held, numpad digits, Backspace, and
            // numpad Decimal while the text has no culture decimal separator yet; every other key
            // press is suppressed.
            if (((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) && (e.Shift == true)) ||
                ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)) ||
                e.KeyCode == Keys.Back)
            {
            }
            else if (e.KeyCode == Keys.Decimal && !m_hCacheSize.Text.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
            }
            else
            {
                e.SuppressKeyPress = true;
            }
        }

        private void m_LCacheSize_Leave(object sender, EventArgs e)
        {
            // Same as the high res handler, for the low res box and gauge.
            SetGauge(LCacheSize, eCacheTypes.LowRes);
        }

        private void m_LCacheSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key rules as m_HCacheSize_KeyDown, checked against the low res box's text.
            if (((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) && (e.Shift == true)) ||
                ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)) ||
                e.KeyCode == Keys.Back)
            {
            }
            else if (e.KeyCode == Keys.Decimal && !m_lCacheSize.Text.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
            }            
            else
            {
                e.SuppressKeyPress = true;
            }
        }

        // Extracts all params from XtForm and calls AddXt
        private void m_Add_Click(object sender, EventArgs e)
        {
            XtForm xtForm = new XtForm();
            if (xtForm.ShowDialog(this) == DialogResult.OK)
            {
                AddXt(xtForm.Serial, xtForm.UserNumber, xtForm.Ip1, xtForm.Ip2, xtForm.Port, xtForm.Login, xtForm.Password);
            }
        }

        // Add XT to conf
        private void AddXt(int serial, int userNumber, string ip1, string ip2, int port, string login, string password)
        {
        }

        private void m_edit_Click(object sender, EventArgs e)
        {
        }

        private void m_delete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads XML into form
        /// </summary>
        private void LoadXML()
        {
            // Nothing to load if the file doesn't exist
            if (!System.IO.File.Exists("Config.xml"))
            {
                // Without the file, the controls keep whatever they already show.
                return;
            }

            // The relative file name resolves against the current working directory; invalid XML
            // or a mismatched structure raises InvalidOperationException, caught below, and leaves
            // the form unchanged.
            XmlSerializer serializer = new XmlSerializer(typeof(Config.Config));
            string fileName = "Config.xml";
            Config.Config cfg = null;
            using (XmlReader reader = XmlReader.Create(fileName))
            {
                try
                {
                    cfg = (Config.Config)serializer.Deserialize(reader);
                }
                catch (InvalidOperationException)
                {
                    return;
                }
            }


            try
            {
                // Entries are matched by type: "8MB" sets high res and "2MB" sets low res; any
                // other type is ignored. A missing Cache or Sizes throws here and is swallowed, so
                // the log level below is still read.
                foreach (Config.CacheSizes cacheSize in cfg.Cache.Sizes)
                {
                    switch (cacheSize.type)
                    {
                        case "8MB":                        
                            // The property setter fills the text box and unit; SetGauge is called
                            // too because the unit's change event isn't raised when the index
                            // stays the same.
                            HCacheSize = cacheSize.SizeLong;
                            SetGauge(HCacheSize, eCacheTypes.HighRes);
                            break;

                        case "2MB":
                            LCacheSize = cacheSize.SizeLong;
                            SetGauge(LCacheSize, eCacheTypes.LowRes);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Check radio buttons

            // Log level
            if (cfg.LogConfig != null)
            {
                // Compared in lower case, so the "NO-log.xml" that WriteXML writes matches
                // "no-log.xml". An unknown value leaves the radio buttons as they were.
                switch (cfg.LogConfig.ToLower())
                {
                    case "no-log.xml":
                        // Checking one radio button unchecks the others in the same group box.
                        m_noLog.Checked = true;
                        break;

                    case "error-log.xml":
                        m_errorLog.Checked = true;
                        break;

                    case "debug-log.xml":
                        m_debugLog.Checked = true;
                        break;

                    case "debug-perf-log.xml":
                        m_debugPerfLog.Checked = true;
                        break;
                }
            }




        }


        // Check that a cache size is not
        //  bigger than XTGateway's allowed. Returns true if cache ok
        private bool CheckCacheSize(long cacheSize, string message)
        {
            // Minimum is 8 MB, 8388608 bytes, so an empty or zero size always fails here.
            if (cacheSize < 8 * Math.Pow(2, 20))
            {
                MessageBox.Show(
                    message + " cache size must be bigger than 8MB." + "\n" +
                    "Apply aborted!", 
                    "Warning", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
                return false;
            }

            // On a 32-bit OS the cap is 4000 MB, 4194304000 bytes.
            if (!Environment.Is64BitOperatingSystem && cacheSize > 4000 * Math.Pow(2, 20))
            {
                MessageBox.Show(
                    message + " cache size can't exceed 4GB." + "\n" +
                    "Apply aborted!",
                    "Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            // The limit is physical memory minus 500 MB: with 4 GB physical, at most 3596 MB. Each
            // cache is checked on its own, not their sum. If memory was never read,
            // m_physicalMemorySize is 0 and every size fails here.
            if (cacheSize > (m_physicalMemorySize - 500 * Math.Pow(2, 20)))
            {
                MessageBox.Show(
                    message + " cache size limit is your physical memory minus 500MB to allow windows to run correctly." + "\n" +
                    "Apply aborted!",
                    "Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        private bool WriteXML()
        {
            // Checks stop at the first failure, which has already shown its own box, and nothing
            // is written. m_applyNReboot_Click uses the false result to skip the restart.
            if (!CheckCacheSize(HCacheSize, "High res"))
            {
                return false;
            }

            if (!CheckCacheSize(LCacheSize, "Low res"))
            {
                return false;
            }

            // Config XML file
            string fileName = "Config.xml";

            // The file is read back first so settings the form doesn't edit are written out again.
            // Only what Config.Config maps survives the round trip. A missing file, or one that
            // fails to deserialize, leaves cfg as a new Config.Config, and the file is written anew.
            XmlSerializer serializer = new XmlSerializer(typeof(Config.Config));
            Config.Config cfg = new Config.Config();
            if (File.Exists(fileName))
            {
                using (XmlReader reader = XmlReader.Create(fileName))
                {
                    try
                    {
                        cfg = (Config.Config)serializer.Deserialize(reader);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }

            //Cache sizes
            var usedList = cfg.Cache.Sizes == null ? new List<Config.CacheSizes>() : cfg.Cache.Sizes.ToList();

            // High res cache size
            {
                // The first entry of each type is updated in place, or a new one is appended;
                // further entries of the same type keep their old values.
                var current = usedList.FirstOrDefault(s => (s.type == "8MB"));
                if (current == null)
                {
                    current = new Config.CacheSizes();
                    current.type = "8MB";
                    usedList.Add(current);
                }
                current.SizeLong = HCacheSize;
            }
            // Low res cache size
            {
                var current = usedList.FirstOrDefault(s => (s.type == "2MB"));
                if (current == null)
                {
                    current = new Config.CacheSizes();
                    current.type = "2MB";
                    usedList.Add(current);
                }
                current.SizeLong = LCacheSize;
            }

			// The merged list replaces the array, so entries of other types are written back as
			// read.
			cfg.Cache.Sizes = usedList.ToArray();

            // Logging
            //  perf disabled default value
            if (m_noLog.Checked)
            {
                // If no radio button is checked, LogConfig and PerfLog keep the values read from
                // the file. Perf logging is turned on only for the trace level.
                cfg.LogConfig = "NO-log.xml";
                cfg.PerfLog.disabledBool = true;
            }
            else if (m_errorLog.Checked)
            {
                cfg.LogConfig = "ERROR-log.xml";
                cfg.PerfLog.disabledBool = true;
            }
            else if (m_debugLog.Checked)
            {
                cfg.LogConfig = "DEBUG-log.xml";
                cfg.PerfLog.disabledBool = true;
            }
            else if (m_debugPerfLog.Checked)
            {
                cfg.LogConfig = "DEBUG-Perf-log.xml";
                cfg.PerfLog.disabledBool = false;
            }


            // Tab-indented output so the file stays readable when edited by hand.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "\t";
            // XmlWriter.Create overwrites any existing file at this path.
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // its default xsi and xsd declarations to the root element.
                ns.Add("", "");
                serializer.Serialize(writer, cfg, ns);
            }

            return true;
        }

        private void m_apply_Click(object sender, EventArgs e)
        {
            // The result is dropped; a rejected size has already been reported by CheckCacheSize.
            WriteXML();
        }

        private XmlNode GetOrCreate(XmlDocument doc, string xPath)
        {
            XmlNode node = doc.SelectSingleNode(xPath);
            // If found return
            if (node != null)
            {
                return node;
            }

            // If not create path
            string[] elements = xPath.Split('/');
            node = doc;
            XmlNode tempNode;
            foreach (string single in elements)
            {
                if (single != null && single.Length > 0)
                {
                    tempNode = node.SelectSingleNode(single);
                    if (tempNode == null)
                    {
                        // node doesn't exist, let's create it
                        if (single.StartsWith("@"))
                        {
                            tempNode = node.Attributes.Append(doc.CreateAttribute(single.Substring(1)));
                        }
                        else
                        {
                            tempNode = node.AppendChild(doc.CreateElement(single));
                        }
                    }

                    node = tempNode;
                }
            }

            return node;
        }

        #endregion Configuration


        private void m_applyNReboot_Click(object sender, EventArgs e)
        {
            // Restarts only after the file was written, so a rejected size leaves the service
            // alone.
            if (WriteXML())
            {
                ServiceRestart();
            }
        }

        #region Service status and control

        // Thread that checks for the service status
        private void ServiceStatusThread()
        {
            // Checked once per pass, between polls. Each pass opens a new controller, reads its
            // status, waits up to 1 s for a change, and closes it.
            while (!m_ServiceStatusStop.WaitOne(0, false))
            {
				ServiceController service = null;
                try
                {
                    service = new ServiceController("XTGateway");
                    // Reading Status throws when no service of that name is installed; the catch
                    // then posts 0 and sleeps 1 s.
                    ServiceControllerStatus status = service.Status;
                }
                catch (Exception)
                {
                    // InvokeRequired is false until the form's handle exists, so posts made before
                    // then are skipped.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new ServiceStatusChange(OnServiceStatusChange), 0);
                    }
                    service = null;
                    System.Threading.Thread.Sleep(1000);
                }

                // Check status
                if (service != null)
                {
                    // In a steady state WaitForStatus times out after 1 s and throws, so the catch
                    // skips the second post and the sleep. Each pass then posts the current status
                    // once, about every second. When the awaited status arrives, the new status is
                    // posted and the thread sleeps 1 s more.
                    switch (service.Status)
                    {
                        case ServiceControllerStatus.Stopped:
                        case ServiceControllerStatus.StartPending:
                            try
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke(new ServiceStatusChange(OnServiceStatusChange), service.Status);
                                }
                                service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(1));
                                service.Refresh();
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke(new ServiceStatusChange(OnServiceStatusChange), service.Status);
                                }
                                System.Threading.Thread.Sleep(1000);
                            }
                            catch (Exception)
                            {
                            }
                            break;

                        case ServiceControllerStatus.StopPending:
                        case ServiceControllerStatus.Running:
                            try
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke(new ServiceStatusChange(OnServiceStatusChange), service.Status);
                                }
                                service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(1));
                                service.Refresh();
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke(new ServiceStatusChange(OnServiceStatusChange), service.Status);
                                }
                                System.Threading.Thread.Sleep(1000);
                            }
                            catch (Exception)
                            {
                            }

                            break;

                        default:
                            // Paused and the other states aren't shown; the thread only waits
                            // before polling again.
                            System.Threading.Thread.Sleep(1000);
                            break;
                    } // switch
                    // Releases the handle on each pass, since a new controller is opened every
                    // time.
                    service.Close();
                }                
            }
        }


        // Updates service status in form
        private void OnServiceStatusChange(ServiceControllerStatus status)
        {
            switch (status)
            {
                case ServiceControllerStatus.Running:
                    installServiceToolStripMenuItem.Text = "Uninstall service";
                    m_serviceStatus.Text = "Service running";
                    m_serviceStatus.ForeColor = Color.Green;
                    m_menuService.Text = "Stop service";
                    m_menuService.Enabled = true;
                    // The running icon is reloaded from the form's resources, the same image the
                    // designer gives the tray icon at startup.
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
                    m_sysTray.Icon = (System.Drawing.Icon)(resources.GetObject("m_sysTray.Icon"));
                    break;
                case ServiceControllerStatus.Stopped:
                    installServiceToolStripMenuItem.Text = "Uninstall service";
                    m_serviceStatus.Text = "Service stopped";
                    m_serviceStatus.ForeColor = Color.Red;
                    m_menuService.Text = "Start service";
                    m_menuService.Enabled = true;
                    m_sysTray.Icon = Properties.Resources.XTGatewayStopped;
                    break;
                // While the service is stopping or starting, the tray item shows the action for
                // after the change but is disabled, and the tray icon isn't changed.
                case ServiceControllerStatus.StopPending:
                    installServiceToolStripMenuItem.Text = "Uninstall service";
                    m_serviceStatus.Text = "Service stopping";
                    m_serviceStatus.ForeColor = Color.Orange;
                    m_menuService.Text = "Start service";
                    m_menuService.Enabled = false;
                    break;
                case ServiceControllerStatus.StartPending:
                    installServiceToolStripMenuItem.Text = "Uninstall service";
                    m_serviceStatus.Text = "Service starting";
                    m_serviceStatus.ForeColor = Color.Orange;
                    m_menuService.Text = "Stop service";
                    m_menuService.Enabled = false;
                    break;
                // The value the polling thread posts when the service can't be opened.
                case 0:
                    // Service not found
                    installServiceToolStripMenuItem.Text = "Install service";
                    m_serviceStatus.Text = "Service not installed";
                    m_serviceStatus.ForeColor = Color.Brown;
                    m_menuService.Text = "Install service";
                    m_menuService.Enabled = true;
                    m_sysTray.Icon = Properties.Resources.XTGatewayStopped;
                    break;
                // Paused and the other states leave the display as it was.
                default:
                    break;
            }
        }

        #region StartService
        private void ServiceStart(TimeSpan timeout)
        {
            // Every failure is swallowed, whether the service is missing, already running, access
            // is denied or the wait times out; the polling thread shows the result.
            ServiceController service = new ServiceController("XTGateway");
            try
            {
                // Start one more time, because may be the service didn't stop
                // when windows exited
                service.Start();
                // Blocks the UI thread for up to the timeout.
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception)
            {
            }
            
        }

        private void ServiceStart()
        {            
            // Default wait of 5000 ms, the same as ServiceStop.
            ServiceStart(TimeSpan.FromMilliseconds(5000));
        }

        #endregion StartService

        #region StopService

        private void ServiceStop(TimeSpan timeout)
        {
            // Failures are swallowed here too, and the UI thread blocks for up to the timeout.
            ServiceController service = new ServiceController("XTGateway");
            try
            {
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
            catch (Exception)
            {
            }
        }


        private void ServiceStop()
        {
            ServiceStop(TimeSpan.FromMilliseconds(5000));
        }
        #endregion StopService

        // Restart service using 5 sec max for stop,
        //  the start uses what remains of those 5 sec
        private void ServiceRestart()
        {
            // TickCount is in milliseconds. If the stop takes 3000 ms, the 500 ms pause makes
            // 3500, and the start gets 5000 - 3500 = 1500 ms.
            int startTime = System.Environment.TickCount;
            TimeSpan timeout = TimeSpan.FromMilliseconds(5000);
            ServiceStop(timeout);
            Thread.Sleep(500);
            int curTime = System.Environment.TickCount;
            timeout = TimeSpan.FromMilliseconds(5000 - (curTime - startTime));            
            ServiceStart(timeout);
        }

        #region InstallService
        private void ServiceInstall()
        {
            // Call XTGateway.exe -i
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.UseShellExecute = true;
            // A bare name with UseShellExecute lets the shell find the executable; -i is the
            // install argument, the same one the install menu item relies on.
            psi.FileName = "XTGateway";
            psi.Arguments = "-i";
            // With UseShellExecute true, CreateNoWindow has no effect; WindowStyle Hidden hides
            // the window.
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            // Waits up to 5 s, as start and stop do, for the installer to register the service
            Process.Start(psi).WaitForExit(5000);

            
        }
        #endregion InstallService

        #region UninstallService
        private void ServiceUninstall()
        {
            // Call XTGateway.exe -r
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.UseShellExecute = true;
            psi.FileName = "XTGateway";
            // -r is the removal argument.
            psi.Arguments = "-r";
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            // Returns at once without waiting, unlike ServiceInstall.
            Process.Start(psi);
        }
        #endregion UninstallService

        #endregion Service status and control

        #region About

        private void LoadAbout()
        {

        }


        #endregion

        private void m_xtList_DoubleClick(object sender, EventArgs e)
        {
            m_edit_Click(null, null);
        }

        

        // Combobox change for High res cache size. Refresh gauge.
        private void m_hCacheType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reparses the same text under the new unit, so "512" switched from MB to GB is read
            // as 512 GB and the gauge follows.
            SetGauge(HCacheSize, eCacheTypes.HighRes);
        }

        // Combobox change for low res cache size. Refresh gauge.
        private void m_lCacheType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the high res handler, for the low res box and gauge.
            SetGauge(LCacheSize, eCacheTypes.LowRes);
        }
    }
}
