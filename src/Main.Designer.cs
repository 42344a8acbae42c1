namespace XTGatewayConf
{
    partial class Main
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl m_tabs;
        private System.Windows.Forms.TabPage m_tabLogging;
        private System.Windows.Forms.TabPage m_tabConfig;
        private System.Windows.Forms.TextBox m_logging;
        private System.Windows.Forms.GroupBox m_cacheGroup;
        private System.Windows.Forms.FlowLayoutPanel m_hMemoryGauge;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_hCacheType;
        private System.Windows.Forms.TextBox m_hCacheSize;
        private System.Windows.Forms.Button m_apply;
        private System.Windows.Forms.GroupBox m_logConfig;
        private System.Windows.Forms.RadioButton m_debugLog;
        private System.Windows.Forms.RadioButton m_errorLog;
        private System.Windows.Forms.RadioButton m_noLog;
        private System.Windows.Forms.Button m_applyNReboot;
        private System.Windows.Forms.StatusStrip m_status;
        private System.Windows.Forms.ToolStripStatusLabel m_serviceStatus;
        private System.Windows.Forms.ToolStripDropDownButton m_serviceAction;
        private System.Windows.Forms.ToolStripMenuItem startServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopServiceToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon m_sysTray;
        private System.Windows.Forms.ContextMenuStrip m_trayMenu;
        private System.Windows.Forms.ToolStripMenuItem m_menuService;
        private System.Windows.Forms.ToolStripMenuItem m_menuRestore;
        private System.Windows.Forms.ToolStripMenuItem m_menuClose;
        private System.Windows.Forms.TextBox m_physicalMemory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem installServiceToolStripMenuItem;
        private System.Windows.Forms.TabPage m_tabAbout;
        private System.Windows.Forms.Label m_xtgatewayVersion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button m_getLogs;
        private System.Windows.Forms.ProgressBar m_progressZip;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton m_debugPerfLog;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.m_tabs = new System.Windows.Forms.TabControl();
            this.m_tabLogging = new System.Windows.Forms.TabPage();
            this.m_progressZip = new System.Windows.Forms.ProgressBar();
            this.m_getLogs = new System.Windows.Forms.Button();
            this.m_logging = new System.Windows.Forms.TextBox();
            this.m_tabConfig = new System.Windows.Forms.TabPage();
            this.m_applyNReboot = new System.Windows.Forms.Button();
            this.m_logConfig = new System.Windows.Forms.GroupBox();
            this.m_debugPerfLog = new System.Windows.Forms.RadioButton();
            this.m_debugLog = new System.Windows.Forms.RadioButton();
            this.m_errorLog = new System.Windows.Forms.RadioButton();
            this.m_noLog = new System.Windows.Forms.RadioButton();
            this.m_apply = new System.Windows.Forms.Button();
            this.m_cacheGroup = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_lCacheType = new System.Windows.Forms.ComboBox();
            this.m_lCacheSize = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_lMemoryGauge = new System.Windows.Forms.FlowLayoutPanel();
            this.m_physicalMemory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_hCacheType = new System.Windows.Forms.ComboBox();
            this.m_hCacheSize = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_hMemoryGauge = new System.Windows.Forms.FlowLayoutPanel();
            this.m_tabAbout = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_xtgatewayVersion = new System.Windows.Forms.Label();
            this.m_status = new System.Windows.Forms.StatusStrip();
            this.m_serviceAction = new System.Windows.Forms.ToolStripDropDownButton();
            this.installServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_serviceStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_sysTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.m_trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuService = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tabs.SuspendLayout();
            this.m_tabLogging.SuspendLayout();
            this.m_tabConfig.SuspendLayout();
            this.m_logConfig.SuspendLayout();
            this.m_cacheGroup.SuspendLayout();
            this.m_tabAbout.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.m_status.SuspendLayout();
            this.m_trayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabs
            // 
            this.m_tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabs.Controls.Add(this.m_tabLogging);
            this.m_tabs.Controls.Add(this.m_tabConfig);
            this.m_tabs.Controls.Add(this.m_tabAbout);
            this.m_tabs.Location = new System.Drawing.Point(12, 12);
            this.m_tabs.Name = "m_tabs";
            this.m_tabs.SelectedIndex = 0;
            this.m_tabs.Size = new System.Drawing.Size(568, 287);
            this.m_tabs.TabIndex = 0;
            this.m_tabs.Selected += new System.Windows.Forms.TabControlEventHandler(this.m_tabs_Selected);
            // 
            // m_tabLogging
            // 
            this.m_tabLogging.Controls.Add(this.m_progressZip);
            this.m_tabLogging.Controls.Add(this.m_getLogs);
            this.m_tabLogging.Controls.Add(this.m_logging);
            this.m_tabLogging.Location = new System.Drawing.Point(4, 22);
            this.m_tabLogging.Name = "m_tabLogging";
            this.m_tabLogging.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabLogging.Size = new System.Drawing.Size(560, 261);
            this.m_tabLogging.TabIndex = 0;
            this.m_tabLogging.Text = "Logging";
            this.m_tabLogging.UseVisualStyleBackColor = true;
            // 
            // m_progressZip
            // 
            this.m_progressZip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_progressZip.Location = new System.Drawing.Point(328, 232);
            this.m_progressZip.Name = "m_progressZip";
            this.m_progressZip.Size = new System.Drawing.Size(141, 23);
            this.m_progressZip.TabIndex = 3;
            this.m_progressZip.Visible = false;
            // 
            // m_getLogs
            // 
            this.m_getLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_getLogs.Location = new System.Drawing.Point(475, 232);
            this.m_getLogs.Name = "m_getLogs";
            this.m_getLogs.Size = new System.Drawing.Size(77, 23);
            this.m_getLogs.TabIndex = 2;
            this.m_getLogs.Text = "Get logs...";
            this.m_getLogs.UseVisualStyleBackColor = true;
            this.m_getLogs.Click += new System.EventHandler(this.m_getLogs_Click);
            // 
            // m_logging
            // 
            this.m_logging.AcceptsReturn = true;
            this.m_logging.AcceptsTab = true;
            this.m_logging.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_logging.BackColor = System.Drawing.SystemColors.Window;
            this.m_logging.Location = new System.Drawing.Point(3, 3);
            this.m_logging.Multiline = true;
            this.m_logging.Name = "m_logging";
            this.m_logging.ReadOnly = true;
            this.m_logging.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_logging.Size = new System.Drawing.Size(549, 223);
            this.m_logging.TabIndex = 1;
            this.m_logging.WordWrap = false;
            // 
            // m_tabConfig
            // 
            this.m_tabConfig.Controls.Add(this.m_applyNReboot);
            this.m_tabConfig.Controls.Add(this.m_logConfig);
            this.m_tabConfig.Controls.Add(this.m_apply);
            this.m_tabConfig.Controls.Add(this.m_cacheGroup);
            this.m_tabConfig.Location = new System.Drawing.Point(4, 22);
            this.m_tabConfig.Name = "m_tabConfig";
            this.m_tabConfig.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabConfig.Size = new System.Drawing.Size(560, 261);
            this.m_tabConfig.TabIndex = 1;
            this.m_tabConfig.Text = "Configuration";
            this.m_tabConfig.UseVisualStyleBackColor = true;
            // 
            // m_applyNReboot
            // 
            this.m_applyNReboot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_applyNReboot.Location = new System.Drawing.Point(422, 230);
            this.m_applyNReboot.Name = "m_applyNReboot";
            this.m_applyNReboot.Size = new System.Drawing.Size(132, 23);
            this.m_applyNReboot.TabIndex = 12;
            this.m_applyNReboot.Text = "Apply && reboot service";
            this.m_applyNReboot.UseVisualStyleBackColor = true;
            this.m_applyNReboot.Click += new System.EventHandler(this.m_applyNReboot_Click);
            // 
            // m_logConfig
            // 
            this.m_logConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_logConfig.Controls.Add(this.m_debugPerfLog);
            this.m_logConfig.Controls.Add(this.m_debugLog);
            this.m_logConfig.Controls.Add(this.m_errorLog);
            this.m_logConfig.Controls.Add(this.m_noLog);
            this.m_logConfig.Location = new System.Drawing.Point(324, 6);
            this.m_logConfig.Name = "m_logConfig";
            this.m_logConfig.Size = new System.Drawing.Size(230, 208);
            this.m_logConfig.TabIndex = 2;
            this.m_logConfig.TabStop = false;
            this.m_logConfig.Text = "Log";
            // 
            // m_debugPerfLog
            // 
            this.m_debugPerfLog.AutoSize = true;
            this.m_debugPerfLog.Location = new System.Drawing.Point(18, 96);
            this.m_debugPerfLog.Name = "m_debugPerfLog";
            this.m_debugPerfLog.Size = new System.Drawing.Size(163, 17);
            this.m_debugPerfLog.TabIndex = 6;
            this.m_debugPerfLog.Text = "Trace (Lowest performances)";
            this.m_debugPerfLog.UseVisualStyleBackColor = true;
            // 
            // m_debugLog
            // 
            this.m_debugLog.AutoSize = true;
            this.m_debugLog.Location = new System.Drawing.Point(18, 73);
            this.m_debugLog.Name = "m_debugLog";
            this.m_debugLog.Size = new System.Drawing.Size(153, 17);
            this.m_debugLog.TabIndex = 5;
            this.m_debugLog.Text = "Debug (Low performances)";
            this.m_debugLog.UseVisualStyleBackColor = true;
            // 
            // m_errorLog
            // 
            this.m_errorLog.AutoSize = true;
            this.m_errorLog.Location = new System.Drawing.Point(18, 50);
            this.m_errorLog.Name = "m_errorLog";
            this.m_errorLog.Size = new System.Drawing.Size(150, 17);
            this.m_errorLog.TabIndex = 4;
            this.m_errorLog.Text = "Errors (High performances)";
            this.m_errorLog.UseVisualStyleBackColor = true;
            // 
            // m_noLog
            // 
            this.m_noLog.AutoSize = true;
            this.m_noLog.Location = new System.Drawing.Point(18, 27);
            this.m_noLog.Name = "m_noLog";
            this.m_noLog.Size = new System.Drawing.Size(148, 17);
            this.m_noLog.TabIndex = 3;
            this.m_noLog.Text = "None (Best performances)";
            this.m_noLog.UseVisualStyleBackColor = true;
            // 
            // m_apply
            // 
            this.m_apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_apply.Location = new System.Drawing.Point(341, 230);
            this.m_apply.Name = "m_apply";
            this.m_apply.Size = new System.Drawing.Size(75, 23);
            this.m_apply.TabIndex = 11;
            this.m_apply.Text = "Apply";
            this.m_apply.UseVisualStyleBackColor = true;
            this.m_apply.Click += new System.EventHandler(this.m_apply_Click);
            // 
            // m_cacheGroup
            // 
            this.m_cacheGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cacheGroup.Controls.Add(this.label9);
            this.m_cacheGroup.Controls.Add(this.label8);
            this.m_cacheGroup.Controls.Add(this.m_lCacheType);
            this.m_cacheGroup.Controls.Add(this.m_lCacheSize);
            this.m_cacheGroup.Controls.Add(this.label7);
            this.m_cacheGroup.Controls.Add(this.m_lMemoryGauge);
            this.m_cacheGroup.Controls.Add(this.m_physicalMemory);
            this.m_cacheGroup.Controls.Add(this.label2);
            this.m_cacheGroup.Controls.Add(this.m_hCacheType);
            this.m_cacheGroup.Controls.Add(this.m_hCacheSize);
            this.m_cacheGroup.Controls.Add(this.label1);
            this.m_cacheGroup.Controls.Add(this.m_hMemoryGauge);
            this.m_cacheGroup.Location = new System.Drawing.Point(12, 6);
            this.m_cacheGroup.Name = "m_cacheGroup";
            this.m_cacheGroup.Size = new System.Drawing.Size(294, 247);
            this.m_cacheGroup.TabIndex = 1;
            this.m_cacheGroup.TabStop = false;
            this.m_cacheGroup.Text = "Cache";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(160, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Low Res";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(74, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "High Res";
            // 
            // m_lCacheType
            // 
            this.m_lCacheType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_lCacheType.FormattingEnabled = true;
            this.m_lCacheType.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB",
            "GB"});
            this.m_lCacheType.Location = new System.Drawing.Point(212, 66);
            this.m_lCacheType.Name = "m_lCacheType";
            this.m_lCacheType.Size = new System.Drawing.Size(57, 21);
            this.m_lCacheType.TabIndex = 8;
            this.m_lCacheType.SelectedIndexChanged += new System.EventHandler(this.m_lCacheType_SelectedIndexChanged);
            // 
            // m_lCacheSize
            // 
            this.m_lCacheSize.Location = new System.Drawing.Point(129, 66);
            this.m_lCacheSize.Name = "m_lCacheSize";
            this.m_lCacheSize.Size = new System.Drawing.Size(77, 20);
            this.m_lCacheSize.TabIndex = 6;
            this.m_lCacheSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_LCacheSize_KeyDown);
            this.m_lCacheSize.Leave += new System.EventHandler(this.m_LCacheSize_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Low Res Cache Size:";
            // 
            // m_lMemoryGauge
            // 
            this.m_lMemoryGauge.BackColor = System.Drawing.Color.Black;
            this.m_lMemoryGauge.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.m_lMemoryGauge.Location = new System.Drawing.Point(157, 119);
            this.m_lMemoryGauge.Margin = new System.Windows.Forms.Padding(1);
            this.m_lMemoryGauge.Name = "m_lMemoryGauge";
            this.m_lMemoryGauge.Padding = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.m_lMemoryGauge.Size = new System.Drawing.Size(55, 110);
            this.m_lMemoryGauge.TabIndex = 5;
            // 
            // m_physicalMemory
            // 
            this.m_physicalMemory.BackColor = System.Drawing.SystemColors.Control;
            this.m_physicalMemory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_physicalMemory.Location = new System.Drawing.Point(101, 19);
            this.m_physicalMemory.Name = "m_physicalMemory";
            this.m_physicalMemory.Size = new System.Drawing.Size(116, 13);
            this.m_physicalMemory.TabIndex = 3;
            this.m_physicalMemory.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Physical memory:";
            // 
            // m_hCacheType
            // 
            this.m_hCacheType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_hCacheType.FormattingEnabled = true;
            this.m_hCacheType.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB",
            "GB"});
            this.m_hCacheType.Location = new System.Drawing.Point(212, 39);
            this.m_hCacheType.Name = "m_hCacheType";
            this.m_hCacheType.Size = new System.Drawing.Size(57, 21);
            this.m_hCacheType.TabIndex = 3;
            this.m_hCacheType.SelectedIndexChanged += new System.EventHandler(this.m_hCacheType_SelectedIndexChanged);
            // 
            // m_hCacheSize
            // 
            this.m_hCacheSize.Location = new System.Drawing.Point(129, 39);
            this.m_hCacheSize.Name = "m_hCacheSize";
            this.m_hCacheSize.Size = new System.Drawing.Size(77, 20);
            this.m_hCacheSize.TabIndex = 0;
            this.m_hCacheSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_HCacheSize_KeyDown);
            this.m_hCacheSize.Leave += new System.EventHandler(this.m_HCacheSize_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "High Res Cache Size:";
            // 
            // m_hMemoryGauge
            // 
            this.m_hMemoryGauge.BackColor = System.Drawing.Color.Black;
            this.m_hMemoryGauge.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.m_hMemoryGauge.Location = new System.Drawing.Point(72, 119);
            this.m_hMemoryGauge.Margin = new System.Windows.Forms.Padding(1);
            this.m_hMemoryGauge.Name = "m_hMemoryGauge";
            this.m_hMemoryGauge.Padding = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.m_hMemoryGauge.Size = new System.Drawing.Size(55, 110);
            this.m_hMemoryGauge.TabIndex = 4;
            // 
            // m_tabAbout
            // 
            this.m_tabAbout.Controls.Add(this.groupBox1);
            this.m_tabAbout.Location = new System.Drawing.Point(4, 22);
            this.m_tabAbout.Name = "m_tabAbout";
            this.m_tabAbout.Size = new System.Drawing.Size(560, 261);
            this.m_tabAbout.TabIndex = 2;
            this.m_tabAbout.Text = "About";
            this.m_tabAbout.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_xtgatewayVersion);
            this.groupBox1.Location = new System.Drawing.Point(97, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 139);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(52, 52);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(83, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Minimum XT version: 9.00.74";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(83, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(227, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Copyright (c) TORBETOR 2007";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(83, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Version:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(105, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "XTGateway";
            // 
            // m_xtgatewayVersion
            // 
            this.m_xtgatewayVersion.AutoSize = true;
            this.m_xtgatewayVersion.Location = new System.Drawing.Point(134, 64);
            this.m_xtgatewayVersion.Name = "m_xtgatewayVersion";
            this.m_xtgatewayVersion.Size = new System.Drawing.Size(31, 13);
            this.m_xtgatewayVersion.TabIndex = 2;
            this.m_xtgatewayVersion.Text = "0.0.0";
            // 
            // m_status
            // 
            this.m_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_serviceAction,
            this.m_serviceStatus});
            this.m_status.Location = new System.Drawing.Point(0, 302);
            this.m_status.Name = "m_status";
            this.m_status.Size = new System.Drawing.Size(592, 22);
            this.m_status.TabIndex = 1;
            this.m_status.Text = "statusStrip1";
            // 
            // m_serviceAction
            // 
            this.m_serviceAction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_serviceAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installServiceToolStripMenuItem,
            this.startServiceToolStripMenuItem,
            this.stopServiceToolStripMenuItem});
            this.m_serviceAction.Image = ((System.Drawing.Image)(resources.GetObject("m_serviceAction.Image")));
            this.m_serviceAction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_serviceAction.Name = "m_serviceAction";
            this.m_serviceAction.Size = new System.Drawing.Size(29, 20);
            this.m_serviceAction.Text = "toolStripDropDownButton1";
            // 
            // installServiceToolStripMenuItem
            // 
            this.installServiceToolStripMenuItem.Name = "installServiceToolStripMenuItem";
            this.installServiceToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.installServiceToolStripMenuItem.Text = "Install service";
            this.installServiceToolStripMenuItem.Click += new System.EventHandler(this.installServiceToolStripMenuItem_Click);
            // 
            // startServiceToolStripMenuItem
            // 
            this.startServiceToolStripMenuItem.Name = "startServiceToolStripMenuItem";
            this.startServiceToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.startServiceToolStripMenuItem.Text = "Start service";
            this.startServiceToolStripMenuItem.Click += new System.EventHandler(this.startServiceToolStripMenuItem_Click);
            // 
            // stopServiceToolStripMenuItem
            // 
            this.stopServiceToolStripMenuItem.Name = "stopServiceToolStripMenuItem";
            this.stopServiceToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.stopServiceToolStripMenuItem.Text = "Stop service";
            this.stopServiceToolStripMenuItem.Click += new System.EventHandler(this.stopServiceToolStripMenuItem_Click);
            // 
            // m_serviceStatus
            // 
            this.m_serviceStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.m_serviceStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_serviceStatus.ForeColor = System.Drawing.Color.Green;
            this.m_serviceStatus.Name = "m_serviceStatus";
            this.m_serviceStatus.Size = new System.Drawing.Size(95, 17);
            this.m_serviceStatus.Text = "Service running";            
            // 
            // m_sysTray
            // 
            this.m_sysTray.ContextMenuStrip = this.m_trayMenu;
            this.m_sysTray.Icon = ((System.Drawing.Icon)(resources.GetObject("m_sysTray.Icon")));
            this.m_sysTray.Text = "XTGatewayConf";
            this.m_sysTray.Visible = true;
            this.m_sysTray.DoubleClick += new System.EventHandler(this.m_sysTray_DoubleClick);
            // 
            // m_trayMenu
            // 
            this.m_trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuService,
            this.m_menuRestore,
            this.m_menuClose});
            this.m_trayMenu.Name = "m_trayMenu";
            this.m_trayMenu.Size = new System.Drawing.Size(136, 70);
            // 
            // m_menuService
            // 
            this.m_menuService.Name = "m_menuService";
            this.m_menuService.Size = new System.Drawing.Size(135, 22);
            this.m_menuService.Text = "Start service";
            this.m_menuService.Click += new System.EventHandler(this.m_menuService_Click);
            // 
            // m_menuRestore
            // 
            this.m_menuRestore.Name = "m_menuRestore";
            this.m_menuRestore.Size = new System.Drawing.Size(135, 22);
            this.m_menuRestore.Text = "Restore";
            this.m_menuRestore.Click += new System.EventHandler(this.m_menuRestore_Click);
            // 
            // m_menuClose
            // 
            this.m_menuClose.Name = "m_menuClose";
            this.m_menuClose.Size = new System.Drawing.Size(135, 22);
            this.m_menuClose.Text = "Close";
            this.m_menuClose.Click += new System.EventHandler(this.m_menuClose_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 324);
            this.Controls.Add(this.m_status);
            this.Controls.Add(this.m_tabs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(560, 328);
            this.Name = "Main";
            this.Text = "XTGateway Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.m_tabs.ResumeLayout(false);
            this.m_tabLogging.ResumeLayout(false);
            this.m_tabLogging.PerformLayout();
            this.m_tabConfig.ResumeLayout(false);
            this.m_logConfig.ResumeLayout(false);
            this.m_logConfig.PerformLayout();
            this.m_cacheGroup.ResumeLayout(false);
            this.m_cacheGroup.PerformLayout();
            this.m_tabAbout.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.m_status.ResumeLayout(false);
            this.m_status.PerformLayout();
            this.m_trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel m_lMemoryGauge;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox m_lCacheType;
        private System.Windows.Forms.TextBox m_lCacheSize;
        private System.Windows.Forms.Label label7;
    }
}
