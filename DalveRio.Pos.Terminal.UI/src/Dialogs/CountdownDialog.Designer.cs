namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    partial class CountdownDialog
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._preCountdownLabel = new System.Windows.Forms.Label();
            this._countdownLabel = new System.Windows.Forms.Label();
            this._postCountdownLabel = new System.Windows.Forms.Label();
            this._messagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _messagePanel
            // 
            this._messagePanel.Controls.Add(this._postCountdownLabel);
            this._messagePanel.Controls.Add(this._countdownLabel);
            this._messagePanel.Controls.Add(this._preCountdownLabel);
            this._messagePanel.Size = new System.Drawing.Size(398, 285);
            // 
            // _preCountdownLabel
            // 
            this._preCountdownLabel.AutoSize = true;
            this._preCountdownLabel.Font = new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._preCountdownLabel.Location = new System.Drawing.Point(21, 21);
            this._preCountdownLabel.MaximumSize = new System.Drawing.Size(356, 0);
            this._preCountdownLabel.Name = "_preCountdownLabel";
            this._preCountdownLabel.Size = new System.Drawing.Size(329, 16);
            this._preCountdownLabel.TabIndex = 2;
            this._preCountdownLabel.Text = "The Package Ordering module will time out in:";
            this._preCountdownLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _countdownLabel
            // 
            this._countdownLabel.Font = new System.Drawing.Font(defaultFont, 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._countdownLabel.Location = new System.Drawing.Point(21, 114);
            this._countdownLabel.MaximumSize = new System.Drawing.Size(358, 0);
            this._countdownLabel.Name = "_countdownLabel";
            this._countdownLabel.Size = new System.Drawing.Size(356, 63);
            this._countdownLabel.TabIndex = 3;
            this._countdownLabel.Text = "30";
            this._countdownLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _postCountdownLabel
            // 
            this._postCountdownLabel.AutoSize = true;
            this._postCountdownLabel.Font = new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._postCountdownLabel.Location = new System.Drawing.Point(21, 244);
            this._postCountdownLabel.MaximumSize = new System.Drawing.Size(356, 0);
            this._postCountdownLabel.Name = "_postCountdownLabel";
            this._postCountdownLabel.Size = new System.Drawing.Size(172, 16);
            this._postCountdownLabel.TabIndex = 4;
            this._postCountdownLabel.Text = "All changes will be lost.";
            this._postCountdownLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CountdownDialog
            // 
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Name = "CountdownDialog";
            this.Text = "CountdownDialog";
            this._messagePanel.ResumeLayout(false);
            this._messagePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _preCountdownLabel;
        private System.Windows.Forms.Label _postCountdownLabel;
        private System.Windows.Forms.Label _countdownLabel;
    }
}
