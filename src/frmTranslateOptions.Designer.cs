namespace AgentTranslate
{
    partial class frmTranslateOptions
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
            this.lbMyDefaultLanguage = new System.Windows.Forms.Label();
            this.cbMyDefaultLanguage = new System.Windows.Forms.ComboBox();
            this.chkShowTranslationPreview = new System.Windows.Forms.CheckBox();
            this.chkSendOriginalAndTranslation = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMyDefaultLanguage
            // 
            this.lbMyDefaultLanguage.AutoSize = true;
            this.lbMyDefaultLanguage.Location = new System.Drawing.Point(12, 15);
            this.lbMyDefaultLanguage.Name = "lbMyDefaultLanguage";
            this.lbMyDefaultLanguage.Size = new System.Drawing.Size(125, 13);
            this.lbMyDefaultLanguage.TabIndex = 0;
            this.lbMyDefaultLanguage.Text = "Your default language:";
            // 
            // cbMyDefaultLanguage
            // 
            this.cbMyDefaultLanguage.Location = new System.Drawing.Point(150, 12);
            this.cbMyDefaultLanguage.Name = "cbMyDefaultLanguage";
            this.cbMyDefaultLanguage.Size = new System.Drawing.Size(181, 21);
            this.cbMyDefaultLanguage.Sorted = true;
            this.cbMyDefaultLanguage.TabIndex = 1;
            // 
            // chkShowTranslationPreview
            // 
            this.chkShowTranslationPreview.AutoSize = true;
            this.chkShowTranslationPreview.Location = new System.Drawing.Point(15, 45);
            this.chkShowTranslationPreview.Name = "chkShowTranslationPreview";
            this.chkShowTranslationPreview.Size = new System.Drawing.Size(150, 17);
            this.chkShowTranslationPreview.TabIndex = 2;
            this.chkShowTranslationPreview.Text = "Show translation preview";
            // 
            // chkSendOriginalAndTranslation
            // 
            this.chkSendOriginalAndTranslation.AutoSize = true;
            this.chkSendOriginalAndTranslation.Location = new System.Drawing.Point(15, 70);
            this.chkSendOriginalAndTranslation.Name = "chkSendOriginalAndTranslation";
            this.chkSendOriginalAndTranslation.Size = new System.Drawing.Size(170, 17);
            this.chkSendOriginalAndTranslation.TabIndex = 3;
            this.chkSendOriginalAndTranslation.Text = "Send original and translation";
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(175, 100);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 24);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(256, 100);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 24);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Cancel";
            // 
            // frmTranslateOptions
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(345, 136);
            this.Controls.Add(this.lbMyDefaultLanguage);
            this.Controls.Add(this.cbMyDefaultLanguage);
            this.Controls.Add(this.chkShowTranslationPreview);
            this.Controls.Add(this.chkSendOriginalAndTranslation);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTranslateOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Translation Options";
            this.Load += new System.EventHandler(this.frmTranslateOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbMyDefaultLanguage;
        private System.Windows.Forms.ComboBox cbMyDefaultLanguage;
        private System.Windows.Forms.CheckBox chkShowTranslationPreview;
        private System.Windows.Forms.CheckBox chkSendOriginalAndTranslation;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
