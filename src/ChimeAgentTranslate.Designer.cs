namespace AgentTranslate
{
    partial class ChimeAgentTranslate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChimeAgentTranslate));
            this._trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this._trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewActiveChimeConversationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.queuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuitem_about = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnViewLogs = new System.Windows.Forms.Button();
            this.txtLogsFolder = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkAgentToast = new System.Windows.Forms.CheckBox();
            this.chkEnableSound = new System.Windows.Forms.CheckBox();
            this.lblAppVersion = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTranslationServiceKey = new System.Windows.Forms.TextBox();
            this.cb_IsTranslateEnabled = new System.Windows.Forms.CheckBox();
            this.chkPopContextWindow = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtChimeUrl = new System.Windows.Forms.TextBox();
            this.btnTestChimeUrl = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbWindowSize = new System.Windows.Forms.ComboBox();
            this.chkAutoAccept = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudQueueCheckInterval = new System.Windows.Forms.NumericUpDown();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnForceRefresh = new System.Windows.Forms.Button();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.cb_IsTranslationKeyEncrypted = new System.Windows.Forms.CheckBox();
            this._trayMenu.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQueueCheckInterval)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _trayIcon
            // 
            this._trayIcon.ContextMenuStrip = this._trayMenu;
            this._trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("_trayIcon.Icon")));
            this._trayIcon.Text = "Chime Agent Translate";
            this._trayIcon.Visible = true;
            this._trayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this._trayIcon_MouseClick);
            this._trayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._trayIcon_MouseDoubleClick);
            // 
            // _trayMenu
            // 
            this._trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.viewActiveChimeConversationsToolStripMenuItem,
            this.queuesToolStripMenuItem,
            this.toolStripSeparator1,
            this.menuitem_about,
            this._tsmExit});
            this._trayMenu.Name = "_trayMenu";
            this._trayMenu.Size = new System.Drawing.Size(256, 120);
            this._trayMenu.Opening += new System.ComponentModel.CancelEventHandler(this._trayMenu_Opening);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.settingsToolStripMenuItem.Text = "&Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // viewActiveChimeConversationsToolStripMenuItem
            // 
            this.viewActiveChimeConversationsToolStripMenuItem.Name = "viewActiveChimeConversationsToolStripMenuItem";
            this.viewActiveChimeConversationsToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.viewActiveChimeConversationsToolStripMenuItem.Text = "&View and translate conversations...";
            this.viewActiveChimeConversationsToolStripMenuItem.Click += new System.EventHandler(this.viewActiveChimeConversationsToolStripMenuItem_Click);
            // 
            // queuesToolStripMenuItem
            // 
            this.queuesToolStripMenuItem.Name = "queuesToolStripMenuItem";
            this.queuesToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.queuesToolStripMenuItem.Text = "&Refresh Chime Queue List...";
            this.queuesToolStripMenuItem.Click += new System.EventHandler(this.queuesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(252, 6);
            // 
            // menuitem_about
            // 
            this.menuitem_about.Name = "menuitem_about";
            this.menuitem_about.Size = new System.Drawing.Size(255, 22);
            this.menuitem_about.Text = "&About Chime Agent Translation...";
            this.menuitem_about.Click += new System.EventHandler(this.menuitem_about_Click);
            // 
            // _tsmExit
            // 
            this._tsmExit.Name = "_tsmExit";
            this._tsmExit.Size = new System.Drawing.Size(255, 22);
            this._tsmExit.Text = "E&xit";
            this._tsmExit.Click += new System.EventHandler(this.OnExit);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(462, 470);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cb_IsTranslationKeyEncrypted);
            this.tabPage1.Controls.Add(this.btnViewLogs);
            this.tabPage1.Controls.Add(this.txtLogsFolder);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.chkAgentToast);
            this.tabPage1.Controls.Add(this.chkEnableSound);
            this.tabPage1.Controls.Add(this.lblAppVersion);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtTranslationServiceKey);
            this.tabPage1.Controls.Add(this.cb_IsTranslateEnabled);
            this.tabPage1.Controls.Add(this.chkPopContextWindow);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtChimeUrl);
            this.tabPage1.Controls.Add(this.btnTestChimeUrl);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cbWindowSize);
            this.tabPage1.Controls.Add(this.chkAutoAccept);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.nudQueueCheckInterval);
            this.tabPage1.Controls.Add(this.flowLayoutPanel2);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.btnCancel);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(454, 440);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Basic Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // btnViewLogs
            // 
            this.btnViewLogs.Location = new System.Drawing.Point(324, 370);
            this.btnViewLogs.Name = "btnViewLogs";
            this.btnViewLogs.Size = new System.Drawing.Size(122, 25);
            this.btnViewLogs.TabIndex = 14;
            this.btnViewLogs.Text = "Open Logs Folder";
            this.btnViewLogs.UseVisualStyleBackColor = true;
            this.btnViewLogs.Click += new System.EventHandler(this.btnViewLogs_Click);
            // 
            // txtLogsFolder
            // 
            this.txtLogsFolder.Location = new System.Drawing.Point(13, 370);
            this.txtLogsFolder.Name = "txtLogsFolder";
            this.txtLogsFolder.Size = new System.Drawing.Size(305, 25);
            this.txtLogsFolder.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 350);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 17);
            this.label6.TabIndex = 29;
            this.label6.Text = "Debug Logs Folder";
            // 
            // chkAgentToast
            // 
            this.chkAgentToast.AutoSize = true;
            this.chkAgentToast.Location = new System.Drawing.Point(11, 326);
            this.chkAgentToast.Name = "chkAgentToast";
            this.chkAgentToast.Size = new System.Drawing.Size(188, 21);
            this.chkAgentToast.TabIndex = 12;
            this.chkAgentToast.Text = "Use Enhanced Agent Toast?";
            this.chkAgentToast.UseVisualStyleBackColor = true;
            // 
            // chkEnableSound
            // 
            this.chkEnableSound.AutoSize = true;
            this.chkEnableSound.Location = new System.Drawing.Point(11, 299);
            this.chkEnableSound.Name = "chkEnableSound";
            this.chkEnableSound.Size = new System.Drawing.Size(113, 21);
            this.chkEnableSound.TabIndex = 11;
            this.chkEnableSound.Text = "Enable Sound?";
            this.chkEnableSound.UseVisualStyleBackColor = true;
            // 
            // lblAppVersion
            // 
            this.lblAppVersion.AutoSize = true;
            this.lblAppVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppVersion.Location = new System.Drawing.Point(8, 406);
            this.lblAppVersion.Name = "lblAppVersion";
            this.lblAppVersion.Size = new System.Drawing.Size(45, 17);
            this.lblAppVersion.TabIndex = 26;
            this.lblAppVersion.Text = "1.0.0.0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 211);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(141, 17);
            this.label5.TabIndex = 24;
            this.label5.Text = "Translation service key:";
            // 
            // txtTranslationServiceKey
            // 
            this.txtTranslationServiceKey.Location = new System.Drawing.Point(182, 208);
            this.txtTranslationServiceKey.Name = "txtTranslationServiceKey";
            this.txtTranslationServiceKey.Size = new System.Drawing.Size(264, 25);
            this.txtTranslationServiceKey.TabIndex = 9;
            // 
            // cb_IsTranslateEnabled
            // 
            this.cb_IsTranslateEnabled.AutoSize = true;
            this.cb_IsTranslateEnabled.Location = new System.Drawing.Point(11, 187);
            this.cb_IsTranslateEnabled.Name = "cb_IsTranslateEnabled";
            this.cb_IsTranslateEnabled.Size = new System.Drawing.Size(257, 21);
            this.cb_IsTranslateEnabled.TabIndex = 8;
            this.cb_IsTranslateEnabled.Text = "Enable Instant Chime translation service";
            this.cb_IsTranslateEnabled.UseVisualStyleBackColor = true;
            this.cb_IsTranslateEnabled.CheckedChanged += new System.EventHandler(this.cb_IsTranslateEnabled_CheckedChanged);
            // 
            // chkPopContextWindow
            // 
            this.chkPopContextWindow.AutoSize = true;
            this.chkPopContextWindow.Location = new System.Drawing.Point(11, 132);
            this.chkPopContextWindow.Name = "chkPopContextWindow";
            this.chkPopContextWindow.Size = new System.Drawing.Size(361, 21);
            this.chkPopContextWindow.TabIndex = 6;
            this.chkPopContextWindow.Text = "Open Context Window when agent accepts conversation?";
            this.chkPopContextWindow.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(129, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(218, 17);
            this.label4.TabIndex = 20;
            this.label4.Text = "example: http://192.168.1.82/Chime/";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Chime Server URL:";
            // 
            // txtChimeUrl
            // 
            this.txtChimeUrl.Location = new System.Drawing.Point(11, 41);
            this.txtChimeUrl.Name = "txtChimeUrl";
            this.txtChimeUrl.Size = new System.Drawing.Size(435, 25);
            this.txtChimeUrl.TabIndex = 3;
            // 
            // btnTestChimeUrl
            // 
            this.btnTestChimeUrl.AutoSize = true;
            this.btnTestChimeUrl.Location = new System.Drawing.Point(371, 72);
            this.btnTestChimeUrl.Name = "btnTestChimeUrl";
            this.btnTestChimeUrl.Size = new System.Drawing.Size(75, 27);
            this.btnTestChimeUrl.TabIndex = 4;
            this.btnTestChimeUrl.Text = "Test";
            this.btnTestChimeUrl.UseVisualStyleBackColor = true;
            this.btnTestChimeUrl.Click += new System.EventHandler(this.btnTestChimeUrl_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 17);
            this.label2.TabIndex = 14;
            this.label2.Text = "Extension Window Size:";
            // 
            // cbWindowSize
            // 
            this.cbWindowSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWindowSize.FormattingEnabled = true;
            this.cbWindowSize.Location = new System.Drawing.Point(182, 156);
            this.cbWindowSize.Name = "cbWindowSize";
            this.cbWindowSize.Size = new System.Drawing.Size(144, 25);
            this.cbWindowSize.TabIndex = 7;
            // 
            // chkAutoAccept
            // 
            this.chkAutoAccept.AutoSize = true;
            this.chkAutoAccept.Location = new System.Drawing.Point(11, 105);
            this.chkAutoAccept.Name = "chkAutoAccept";
            this.chkAutoAccept.Size = new System.Drawing.Size(330, 21);
            this.chkAutoAccept.TabIndex = 5;
            this.chkAutoAccept.Text = "Auto-accept chat toasts from Instant Chime queues?";
            this.chkAutoAccept.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 268);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 17);
            this.label3.TabIndex = 17;
            this.label3.Text = "Update interval (Minutes)";
            // 
            // nudQueueCheckInterval
            // 
            this.nudQueueCheckInterval.Location = new System.Drawing.Point(182, 266);
            this.nudQueueCheckInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudQueueCheckInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudQueueCheckInterval.Name = "nudQueueCheckInterval";
            this.nudQueueCheckInterval.Size = new System.Drawing.Size(49, 25);
            this.nudQueueCheckInterval.TabIndex = 10;
            this.nudQueueCheckInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 437);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(448, 0);
            this.flowLayoutPanel2.TabIndex = 19;
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(373, 401);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 27);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(292, 401);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnForceRefresh);
            this.tabPage2.Controls.Add(this.elementHost1);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(454, 417);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Active Chime Queues";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnForceRefresh
            // 
            this.btnForceRefresh.AutoSize = true;
            this.btnForceRefresh.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnForceRefresh.Location = new System.Drawing.Point(3, 387);
            this.btnForceRefresh.Name = "btnForceRefresh";
            this.btnForceRefresh.Size = new System.Drawing.Size(448, 27);
            this.btnForceRefresh.TabIndex = 1;
            this.btnForceRefresh.Text = "Refresh Queue List From Server";
            this.btnForceRefresh.UseVisualStyleBackColor = true;
            this.btnForceRefresh.Click += new System.EventHandler(this.btnForceRefresh_Click);
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Top;
            this.elementHost1.Location = new System.Drawing.Point(3, 3);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(448, 251);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // cb_IsTranslationKeyEncrypted
            // 
            this.cb_IsTranslationKeyEncrypted.AutoSize = true;
            this.cb_IsTranslationKeyEncrypted.Location = new System.Drawing.Point(11, 239);
            this.cb_IsTranslationKeyEncrypted.Name = "cb_IsTranslationKeyEncrypted";
            this.cb_IsTranslationKeyEncrypted.Size = new System.Drawing.Size(238, 21);
            this.cb_IsTranslationKeyEncrypted.TabIndex = 30;
            this.cb_IsTranslationKeyEncrypted.Text = "Is Translation service key encrypted?";
            this.cb_IsTranslationKeyEncrypted.UseVisualStyleBackColor = true;
            // 
            // ChimeAgentTranslate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(462, 470);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChimeAgentTranslate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Instant Chime - Agent Assistant and Translator";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChimeAgentApp_FormClosing);
            this._trayMenu.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQueueCheckInterval)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.NotifyIcon _trayIcon;
        private System.Windows.Forms.ContextMenuStrip _trayMenu;
        private System.Windows.Forms.ToolStripMenuItem _tsmExit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem queuesToolStripMenuItem;
        private System.Windows.Forms.Button btnForceRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtChimeUrl;
        private System.Windows.Forms.Button btnTestChimeUrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbWindowSize;
        private System.Windows.Forms.CheckBox chkAutoAccept;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudQueueCheckInterval;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolStripMenuItem menuitem_about;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.CheckBox chkPopContextWindow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTranslationServiceKey;
        private System.Windows.Forms.CheckBox cb_IsTranslateEnabled;
        private System.Windows.Forms.ToolStripMenuItem viewActiveChimeConversationsToolStripMenuItem;
        private System.Windows.Forms.Label lblAppVersion;
        private System.Windows.Forms.CheckBox chkAgentToast;
        private System.Windows.Forms.CheckBox chkEnableSound;
        private System.Windows.Forms.Button btnViewLogs;
        private System.Windows.Forms.TextBox txtLogsFolder;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cb_IsTranslationKeyEncrypted;
    }
}
