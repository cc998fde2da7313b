namespace AgentTranslate
{
    partial class frmChimeSessionList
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
            this.lbConversations = new System.Windows.Forms.ListBox();
            this.btTranslate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbConversations
            // 
            this.lbConversations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbConversations.Location = new System.Drawing.Point(12, 12);
            this.lbConversations.Name = "lbConversations";
            this.lbConversations.Size = new System.Drawing.Size(460, 199);
            this.lbConversations.TabIndex = 0;
            this.lbConversations.DoubleClick += new System.EventHandler(this.btTranslate_Click);
            // 
            // btTranslate
            // 
            this.btTranslate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btTranslate.Location = new System.Drawing.Point(372, 220);
            this.btTranslate.Name = "btTranslate";
            this.btTranslate.Size = new System.Drawing.Size(100, 27);
            this.btTranslate.TabIndex = 1;
            this.btTranslate.Text = "Translate";
            this.btTranslate.Click += new System.EventHandler(this.btTranslate_Click);
            // 
            // frmChimeSessionList
            // 
            this.AcceptButton = this.btTranslate;
            this.ClientSize = new System.Drawing.Size(484, 259);
            this.Controls.Add(this.lbConversations);
            this.Controls.Add(this.btTranslate);
            this.Name = "frmChimeSessionList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Active Conversations";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChimeSessionList_FormClosing);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListBox lbConversations;
        private System.Windows.Forms.Button btTranslate;
    }
}
