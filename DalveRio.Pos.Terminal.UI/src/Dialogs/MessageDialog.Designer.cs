namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    partial class MessageDialog
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._idLabel = new System.Windows.Forms.Label();
            this._messageLabel = new System.Windows.Forms.Label();
            this._messagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _messagePanel
            // 
            this._messagePanel.Controls.Add(this._idLabel);
            this._messagePanel.Controls.Add(this._messageLabel);
            // 
            // _idLabel
            // 
            this._idLabel.AutoSize = true;
            this._idLabel.Font = new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._idLabel.Location = new System.Drawing.Point(21, 21);
            this._idLabel.MaximumSize = new System.Drawing.Size(358, 0);
            this._idLabel.Name = "_idLabel";
            this._idLabel.Size = new System.Drawing.Size(0, 16);
            this._idLabel.TabIndex = 1;
            this._idLabel.Visible = false;
            // 
            // _messageLabel
            // 
            this._messageLabel.AutoSize = true;
            this._messageLabel.Font = new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._messageLabel.Location = new System.Drawing.Point(21, 21);
            this._messageLabel.MaximumSize = new System.Drawing.Size(358, 0);
            this._messageLabel.Name = "_messageLabel";
            this._messageLabel.Size = new System.Drawing.Size(0, 16);
            this._messageLabel.TabIndex = 0;
            // 
            // MessageDialog
            // 
            this.ClientSize = new System.Drawing.Size(400, 232);
            this.Name = "MessageDialog";
            this.Text = "MessageDialog";
            this._messagePanel.ResumeLayout(false);
            this._messagePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _messageLabel;
        private System.Windows.Forms.Label _idLabel;
    }
}
