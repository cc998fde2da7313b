namespace AgentTranslate
{
    partial class frmTranslateConversation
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTranslateConversation));
            this.lb_messagesReceived = new System.Windows.Forms.ListBox();
            this.rtTranslatedMessage = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rtAgentReplyArea = new System.Windows.Forms.RichTextBox();
            this.bt_Send = new System.Windows.Forms.Button();
            this.lb_ReplyPreview = new System.Windows.Forms.Label();
            this.rtReplyPreview = new System.Windows.Forms.RichTextBox();
            this.btTranslateAgent = new System.Windows.Forms.Button();
            this.seedTimer = new System.Windows.Forms.Timer(this.components);
            this.cb_seekerLanguage = new System.Windows.Forms.ComboBox();
            this.lb_languageLabel = new System.Windows.Forms.Label();
            this.lb_subject = new System.Windows.Forms.Label();
            this.lbParticipantCount = new System.Windows.Forms.Label();
            this.lbParticipantLabel = new System.Windows.Forms.Label();
            this.tabMessageContainer = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.lbYourLanguage = new System.Windows.Forms.Label();
            this.lbYourDefaultLanguage = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.stripLabelYourLanguage = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripLabelOtherLanguage = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripPreviewStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripLabelSendOriginal = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripButtonMenuOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.simulateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stripLableAppVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbSubjectText = new System.Windows.Forms.Label();
            this.tabMessageContainer.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_messagesReceived
            // 
            this.lb_messagesReceived.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lb_messagesReceived.FormattingEnabled = true;
            this.lb_messagesReceived.Location = new System.Drawing.Point(6, 20);
            this.lb_messagesReceived.Name = "lb_messagesReceived";
            this.lb_messagesReceived.Size = new System.Drawing.Size(720, 173);
            this.lb_messagesReceived.TabIndex = 1;
            this.lb_messagesReceived.SelectedIndexChanged += new System.EventHandler(this.lb_messagesReceived_SelectedIndexChanged);
            // 
            // rtTranslatedMessage
            // 
            this.rtTranslatedMessage.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.rtTranslatedMessage.Location = new System.Drawing.Point(6, 6);
            this.rtTranslatedMessage.Name = "rtTranslatedMessage";
            this.rtTranslatedMessage.Size = new System.Drawing.Size(720, 194);
            this.rtTranslatedMessage.TabIndex = 3;
            this.rtTranslatedMessage.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 282);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Agent Reply (enter text to translate)";
            // 
            // rtAgentReplyArea
            // 
            this.rtAgentReplyArea.Location = new System.Drawing.Point(11, 298);
            this.rtAgentReplyArea.Name = "rtAgentReplyArea";
            this.rtAgentReplyArea.Size = new System.Drawing.Size(362, 55);
            this.rtAgentReplyArea.TabIndex = 1;
            this.rtAgentReplyArea.Text = "";
            // 
            // bt_Send
            // 
            this.bt_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Send.Location = new System.Drawing.Point(385, 359);
            this.bt_Send.Name = "bt_Send";
            this.bt_Send.Size = new System.Drawing.Size(83, 24);
            this.bt_Send.TabIndex = 6;
            this.bt_Send.Text = "Send";
            this.bt_Send.UseVisualStyleBackColor = true;
            this.bt_Send.Click += new System.EventHandler(this.bt_Sent_Click);
            // 
            // lb_ReplyPreview
            // 
            this.lb_ReplyPreview.AutoSize = true;
            this.lb_ReplyPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_ReplyPreview.Location = new System.Drawing.Point(382, 282);
            this.lb_ReplyPreview.Name = "lb_ReplyPreview";
            this.lb_ReplyPreview.Size = new System.Drawing.Size(78, 13);
            this.lb_ReplyPreview.TabIndex = 8;
            this.lb_ReplyPreview.Text = "Reply Preview:";
            // 
            // rtReplyPreview
            // 
            this.rtReplyPreview.Location = new System.Drawing.Point(385, 298);
            this.rtReplyPreview.Name = "rtReplyPreview";
            this.rtReplyPreview.Size = new System.Drawing.Size(362, 55);
            this.rtReplyPreview.TabIndex = 9;
            this.rtReplyPreview.Text = "";
            // 
            // btTranslateAgent
            // 
            this.btTranslateAgent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btTranslateAgent.Location = new System.Drawing.Point(11, 359);
            this.btTranslateAgent.Name = "btTranslateAgent";
            this.btTranslateAgent.Size = new System.Drawing.Size(83, 24);
            this.btTranslateAgent.TabIndex = 10;
            this.btTranslateAgent.Text = "Translate";
            this.btTranslateAgent.UseVisualStyleBackColor = true;
            this.btTranslateAgent.Click += new System.EventHandler(this.button1_Click);
            // 
            // seedTimer
            // 
            this.seedTimer.Tick += new System.EventHandler(this.seedTimer_Tick);
            // 
            // cb_seekerLanguage
            // 
            this.cb_seekerLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_seekerLanguage.FormattingEnabled = true;
            this.cb_seekerLanguage.Location = new System.Drawing.Point(566, 26);
            this.cb_seekerLanguage.Name = "cb_seekerLanguage";
            this.cb_seekerLanguage.Size = new System.Drawing.Size(181, 21);
            this.cb_seekerLanguage.TabIndex = 0;
            this.cb_seekerLanguage.SelectedIndexChanged += new System.EventHandler(this.cb_seekerLanguage_SelectedIndexChanged);
            // 
            // lb_languageLabel
            // 
            this.lb_languageLabel.AutoSize = true;
            this.lb_languageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_languageLabel.Location = new System.Drawing.Point(399, 29);
            this.lb_languageLabel.Name = "lb_languageLabel";
            this.lb_languageLabel.Size = new System.Drawing.Size(164, 15);
            this.lb_languageLabel.TabIndex = 1;
            this.lb_languageLabel.Text = "Other participant's language:";
            // 
            // lb_subject
            // 
            this.lb_subject.AutoSize = true;
            this.lb_subject.Location = new System.Drawing.Point(53, 9);
            this.lb_subject.Name = "lb_subject";
            this.lb_subject.Size = new System.Drawing.Size(0, 13);
            this.lb_subject.TabIndex = 3;
            // 
            // lbParticipantCount
            // 
            this.lbParticipantCount.AutoSize = true;
            this.lbParticipantCount.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbParticipantCount.Location = new System.Drawing.Point(15, 26);
            this.lbParticipantCount.Name = "lbParticipantCount";
            this.lbParticipantCount.Size = new System.Drawing.Size(14, 13);
            this.lbParticipantCount.TabIndex = 13;
            this.lbParticipantCount.Text = "#";
            // 
            // lbParticipantLabel
            // 
            this.lbParticipantLabel.AutoSize = true;
            this.lbParticipantLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbParticipantLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbParticipantLabel.Location = new System.Drawing.Point(26, 26);
            this.lbParticipantLabel.Name = "lbParticipantLabel";
            this.lbParticipantLabel.Size = new System.Drawing.Size(71, 15);
            this.lbParticipantLabel.TabIndex = 14;
            this.lbParticipantLabel.Text = "Participants";
            // 
            // tabMessageContainer
            // 
            this.tabMessageContainer.Controls.Add(this.tabPage1);
            this.tabMessageContainer.Controls.Add(this.tabPage2);
            this.tabMessageContainer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabMessageContainer.Location = new System.Drawing.Point(11, 47);
            this.tabMessageContainer.Name = "tabMessageContainer";
            this.tabMessageContainer.SelectedIndex = 0;
            this.tabMessageContainer.Size = new System.Drawing.Size(740, 232);
            this.tabMessageContainer.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.rtTranslatedMessage);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(732, 206);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Translated Messages";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.lb_messagesReceived);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(732, 206);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Original Messages";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Messages Received:";
            // 
            // lbYourLanguage
            // 
            this.lbYourLanguage.AutoSize = true;
            this.lbYourLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbYourLanguage.Location = new System.Drawing.Point(467, 7);
            this.lbYourLanguage.Name = "lbYourLanguage";
            this.lbYourLanguage.Size = new System.Drawing.Size(90, 15);
            this.lbYourLanguage.TabIndex = 16;
            this.lbYourLanguage.Text = "Your language:";
            // 
            // lbYourDefaultLanguage
            // 
            this.lbYourDefaultLanguage.AutoSize = true;
            this.lbYourDefaultLanguage.Cursor = System.Windows.Forms.Cursors.Cross;
            this.lbYourDefaultLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbYourDefaultLanguage.Location = new System.Drawing.Point(563, 7);
            this.lbYourDefaultLanguage.Name = "lbYourDefaultLanguage";
            this.lbYourDefaultLanguage.Size = new System.Drawing.Size(76, 15);
            this.lbYourDefaultLanguage.TabIndex = 17;
            this.lbYourDefaultLanguage.Text = "English (EN)";
            this.lbYourDefaultLanguage.Click += new System.EventHandler(this.lbYourDefaultLanguage_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.statusStrip1.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripLabelYourLanguage,
            this.stripLabelOtherLanguage,
            this.stripPreviewStatus,
            this.stripLabelSendOriginal,
            this.stripButtonMenuOptions,
            this.stripLableAppVersion});
            this.statusStrip1.Location = new System.Drawing.Point(0, 389);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(763, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // stripLabelYourLanguage
            // 
            this.stripLabelYourLanguage.Name = "stripLabelYourLanguage";
            this.stripLabelYourLanguage.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.stripLabelYourLanguage.Size = new System.Drawing.Size(152, 17);
            this.stripLabelYourLanguage.Text = "Your language: English";
            this.stripLabelYourLanguage.Click += new System.EventHandler(this.stripLabelYourLanguage_Click);
            // 
            // stripLabelOtherLanguage
            // 
            this.stripLabelOtherLanguage.Name = "stripLabelOtherLanguage";
            this.stripLabelOtherLanguage.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.stripLabelOtherLanguage.Size = new System.Drawing.Size(149, 17);
            this.stripLabelOtherLanguage.Text = "Other language: Hindi";
            this.stripLabelOtherLanguage.Click += new System.EventHandler(this.stripLabelOtherLanguage_Click);
            // 
            // stripPreviewStatus
            // 
            this.stripPreviewStatus.Name = "stripPreviewStatus";
            this.stripPreviewStatus.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.stripPreviewStatus.Size = new System.Drawing.Size(78, 17);
            this.stripPreviewStatus.Text = "Preview: on";
            this.stripPreviewStatus.Click += new System.EventHandler(this.stripPreviewStatus_Click);
            // 
            // stripLabelSendOriginal
            // 
            this.stripLabelSendOriginal.Name = "stripLabelSendOriginal";
            this.stripLabelSendOriginal.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.stripLabelSendOriginal.Size = new System.Drawing.Size(91, 17);
            this.stripLabelSendOriginal.Text = "Send both: on";
            this.stripLabelSendOriginal.Click += new System.EventHandler(this.stripLabelSendOriginal_Click);
            // 
            // stripButtonMenuOptions
            // 
            this.stripButtonMenuOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonMenuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simulateToolStripMenuItem,
            this.toolStripMenuItem1,
            this.defaultSettingsToolStripMenuItem});
            this.stripButtonMenuOptions.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonMenuOptions.Image")));
            this.stripButtonMenuOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonMenuOptions.Name = "stripButtonMenuOptions";
            this.stripButtonMenuOptions.Size = new System.Drawing.Size(29, 20);
            this.stripButtonMenuOptions.Text = "toolStripDropDownButton1";
            // 
            // simulateToolStripMenuItem
            // 
            this.simulateToolStripMenuItem.Name = "simulateToolStripMenuItem";
            this.simulateToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.simulateToolStripMenuItem.Text = "Simulate";
            this.simulateToolStripMenuItem.Click += new System.EventHandler(this.simulateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(163, 6);
            // 
            // defaultSettingsToolStripMenuItem
            // 
            this.defaultSettingsToolStripMenuItem.Name = "defaultSettingsToolStripMenuItem";
            this.defaultSettingsToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.defaultSettingsToolStripMenuItem.Text = "Default Settings...";
            this.defaultSettingsToolStripMenuItem.Click += new System.EventHandler(this.defaultSettingsToolStripMenuItem_Click);
            // 
            // stripLableAppVersion
            // 
            this.stripLableAppVersion.Name = "stripLableAppVersion";
            this.stripLableAppVersion.Size = new System.Drawing.Size(22, 17);
            this.stripLableAppVersion.Text = "1.1";
            // 
            // lbSubjectText
            // 
            this.lbSubjectText.AutoSize = true;
            this.lbSubjectText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSubjectText.Location = new System.Drawing.Point(15, 9);
            this.lbSubjectText.Name = "lbSubjectText";
            this.lbSubjectText.Size = new System.Drawing.Size(65, 15);
            this.lbSubjectText.TabIndex = 20;
            this.lbSubjectText.Text = "sipuri here";
            // 
            // frmTranslateConversation
            // 
            this.AcceptButton = this.btTranslateAgent;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(763, 411);
            this.Controls.Add(this.lbSubjectText);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lbYourDefaultLanguage);
            this.Controls.Add(this.lbYourLanguage);
            this.Controls.Add(this.tabMessageContainer);
            this.Controls.Add(this.lbParticipantLabel);
            this.Controls.Add(this.lbParticipantCount);
            this.Controls.Add(this.lb_languageLabel);
            this.Controls.Add(this.lb_subject);
            this.Controls.Add(this.cb_seekerLanguage);
            this.Controls.Add(this.btTranslateAgent);
            this.Controls.Add(this.rtReplyPreview);
            this.Controls.Add(this.lb_ReplyPreview);
            this.Controls.Add(this.bt_Send);
            this.Controls.Add(this.rtAgentReplyArea);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmTranslateConversation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Instant Translation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTranslateConversation_FormClosed);
            this.Load += new System.EventHandler(this.frmTranslateConversation_Load);
            this.tabMessageContainer.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lb_messagesReceived;
        private System.Windows.Forms.RichTextBox rtTranslatedMessage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox rtAgentReplyArea;
        private System.Windows.Forms.Button bt_Send;
        private System.Windows.Forms.Label lb_ReplyPreview;
        private System.Windows.Forms.RichTextBox rtReplyPreview;
        private System.Windows.Forms.Button btTranslateAgent;
        private System.Windows.Forms.Timer seedTimer;
        private System.Windows.Forms.ComboBox cb_seekerLanguage;
        private System.Windows.Forms.Label lb_languageLabel;
        private System.Windows.Forms.Label lb_subject;
        private System.Windows.Forms.Label lbParticipantCount;
        private System.Windows.Forms.Label lbParticipantLabel;
        private System.Windows.Forms.TabControl tabMessageContainer;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbYourLanguage;
        private System.Windows.Forms.Label lbYourDefaultLanguage;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel stripLabelYourLanguage;
        private System.Windows.Forms.ToolStripStatusLabel stripLabelOtherLanguage;
        private System.Windows.Forms.ToolStripStatusLabel stripPreviewStatus;
        private System.Windows.Forms.ToolStripStatusLabel stripLabelSendOriginal;
        private System.Windows.Forms.ToolStripDropDownButton stripButtonMenuOptions;
        private System.Windows.Forms.ToolStripMenuItem defaultSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simulateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.Label lbSubjectText;
        private System.Windows.Forms.ToolStripStatusLabel stripLableAppVersion;
    }
}
