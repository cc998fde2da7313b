namespace AgentTranslate
{
    partial class ConfirmDialog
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
            this.lbQueue = new System.Windows.Forms.Label();
            this.lbSubject = new System.Windows.Forms.Label();
            this.lbMessages = new System.Windows.Forms.ListBox();
            this.btAccept = new System.Windows.Forms.Button();
            this.btDecline = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbQueue
            // 
            this.lbQueue.AutoSize = true;
            this.lbQueue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQueue.Location = new System.Drawing.Point(12, 9);
            this.lbQueue.Name = "lbQueue";
            this.lbQueue.Size = new System.Drawing.Size(45, 17);
            this.lbQueue.TabIndex = 0;
            this.lbQueue.Text = "queue";
            // 
            // lbSubject
            // 
            this.lbSubject.AutoSize = true;
            this.lbSubject.Location = new System.Drawing.Point(12, 32);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Size = new System.Drawing.Size(50, 17);
            this.lbSubject.TabIndex = 1;
            this.lbSubject.Text = "subject";
            // 
            // lbMessages
            // 
            this.lbMessages.Location = new System.Drawing.Point(12, 55);
            this.lbMessages.Name = "lbMessages";
            this.lbMessages.Size = new System.Drawing.Size(360, 95);
            this.lbMessages.TabIndex = 2;
            // 
            // btAccept
            // 
            this.btAccept.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btAccept.Location = new System.Drawing.Point(216, 160);
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(75, 27);
            this.btAccept.TabIndex = 3;
            this.btAccept.Text = "Accept";
            // 
            // btDecline
            // 
            this.btDecline.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btDecline.Location = new System.Drawing.Point(297, 160);
            this.btDecline.Name = "btDecline";
            this.btDecline.Size = new System.Drawing.Size(75, 27);
            this.btDecline.TabIndex = 4;
            this.btDecline.Text = "Decline";
            // 
            // ConfirmDialog
            // 
            this.AcceptButton = this.btAccept;
            this.ClientSize = new System.Drawing.Size(384, 199);
            this.Controls.Add(this.lbQueue);
            this.Controls.Add(this.lbSubject);
            this.Controls.Add(this.lbMessages);
            this.Controls.Add(this.btAccept);
            this.Controls.Add(this.btDecline);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enhanced Agent Toast";
            this.Shown += new System.EventHandler(this.ConfirmDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbQueue;
        private System.Windows.Forms.Label lbSubject;
        private System.Windows.Forms.ListBox lbMessages;
        private System.Windows.Forms.Button btAccept;
        private System.Windows.Forms.Button btDecline;
    }
}
