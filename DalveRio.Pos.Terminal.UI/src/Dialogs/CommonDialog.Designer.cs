namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    partial class CommonDialog
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._titlePanel = new System.Windows.Forms.Panel();
            this._titlePictureBox = new System.Windows.Forms.PictureBox();
            this._titleLabel = new System.Windows.Forms.Label();
            this._buttonPanel = new System.Windows.Forms.Panel();
            this._cancelButton = new DalveRio.Pos.Terminal.UI.Buttons.GlassButton();
            this._okButton = new DalveRio.Pos.Terminal.UI.Buttons.GlassButton();
            this._messagePanel = new System.Windows.Forms.Panel();
            this._borderPanel = new System.Windows.Forms.Panel();
            this._titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titlePictureBox)).BeginInit();
            this._buttonPanel.SuspendLayout();
            this._borderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _titlePanel
            // 
            this._titlePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._titlePanel.BackColor = System.Drawing.Color.FromArgb(173, 190, 214);
            this._titlePanel.Controls.Add(this._titlePictureBox);
            this._titlePanel.Controls.Add(this._titleLabel);
            this._titlePanel.ForeColor = System.Drawing.Color.White;
            this._titlePanel.Location = new System.Drawing.Point(1, 1);
            this._titlePanel.Name = "_titlePanel";
            this._titlePanel.Size = new System.Drawing.Size(398, 38);
            this._titlePanel.TabIndex = 5;
            // 
            // _titlePictureBox
            // 
            this._titlePictureBox.BackColor = System.Drawing.Color.Transparent;
            this._titlePictureBox.ImageLocation = "";
            this._titlePictureBox.Location = new System.Drawing.Point(5, 4);
            this._titlePictureBox.Name = "_titlePictureBox";
            this._titlePictureBox.Size = new System.Drawing.Size(24, 24);
            this._titlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._titlePictureBox.TabIndex = 6;
            this._titlePictureBox.TabStop = false;
            // 
            // _titleLabel
            // 
            this._titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._titleLabel.AutoEllipsis = true;
            this._titleLabel.BackColor = System.Drawing.Color.Transparent;
            this._titleLabel.Font = new System.Drawing.Font(defaultFont, 14F, System.Drawing.FontStyle.Bold);
            this._titleLabel.ForeColor = System.Drawing.Color.Black;
            this._titleLabel.Location = new System.Drawing.Point(30, 4);
            this._titleLabel.Name = "_titleLabel";
            this._titleLabel.Size = new System.Drawing.Size(356, 22);
            this._titleLabel.TabIndex = 5;
            this._titleLabel.Text = "Dialog Title";
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._buttonPanel.BackColor = System.Drawing.Color.FromArgb(173, 190, 214);
            this._buttonPanel.Controls.Add(this._cancelButton);
            this._buttonPanel.Controls.Add(this._okButton);
            this._buttonPanel.Location = new System.Drawing.Point(1, 153);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.Size = new System.Drawing.Size(398, 79);
            this._buttonPanel.TabIndex = 6;
            this._buttonPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtonPanel_Paint);
            this._buttonPanel.Resize += new System.EventHandler(this.ButtonPanel_Resize);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.BaseColor = System.Drawing.Color.SteelBlue;
            this._cancelButton.BottomLeftCornerRadius = 0F;
            this._cancelButton.BottomRightCornerRadius = 0F;
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._cancelButton.FlatAppearance.BorderSize = 0;
            this._cancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cancelButton.Font = new System.Drawing.Font(defaultFont, 11.96067F, System.Drawing.FontStyle.Bold);
            this._cancelButton.ForeColor = System.Drawing.Color.White;
            this._cancelButton.GlassAlpha = 50;
            this._cancelButton.GlassColor = System.Drawing.Color.SteelBlue;
            this._cancelButton.HighlightAlpha = 150;
            this._cancelButton.HighlightColor = System.Drawing.Color.White;
            this._cancelButton.Location = new System.Drawing.Point(161, 14);
            this._cancelButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(100, 50);
            this._cancelButton.TabIndex = 2;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.TopLeftCornerRadius = 0F;
            this._cancelButton.TopRightCornerRadius = 0F;
            this._cancelButton.UseVisualStyleBackColor = false;
            this._cancelButton.Visible = false;
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.BaseColor = System.Drawing.Color.SteelBlue;
            this._okButton.BottomLeftCornerRadius = 0F;
            this._okButton.BottomRightCornerRadius = 0F;
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._okButton.FlatAppearance.BorderSize = 0;
            this._okButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._okButton.Font = new System.Drawing.Font(defaultFont, 11.9608F, System.Drawing.FontStyle.Bold);
            this._okButton.ForeColor = System.Drawing.Color.White;
            this._okButton.GlassAlpha = 50;
            this._okButton.GlassColor = System.Drawing.Color.SteelBlue;
            this._okButton.HighlightAlpha = 150;
            this._okButton.HighlightColor = System.Drawing.Color.White;
            this._okButton.Location = new System.Drawing.Point(277, 14);
            this._okButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(100, 50);
            this._okButton.TabIndex = 1;
            this._okButton.Text = "OK";
            this._okButton.TopLeftCornerRadius = 0F;
            this._okButton.TopRightCornerRadius = 0F;
            this._okButton.UseVisualStyleBackColor = false;
            this._okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // _messagePanel
            // 
            this._messagePanel.AutoScroll = true;
            this._messagePanel.AutoSize = true;
            this._messagePanel.BackColor = System.Drawing.Color.FromArgb(231, 227, 231);
            this._messagePanel.Location = new System.Drawing.Point(1, 35);
            this._messagePanel.Name = "_messagePanel";
            this._messagePanel.Size = new System.Drawing.Size(398, 119);
            this._messagePanel.TabIndex = 7;
            // 
            // _borderPanel
            // 
            this._borderPanel.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this._borderPanel.Controls.Add(this._buttonPanel);
            this._borderPanel.Controls.Add(this._messagePanel);
            this._borderPanel.Controls.Add(this._titlePanel);
            this._borderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._borderPanel.Location = new System.Drawing.Point(0, 0);
            this._borderPanel.Name = "_borderPanel";
            this._borderPanel.Size = new System.Drawing.Size(400, 233);
            this._borderPanel.TabIndex = 8;
            // 
            // CommonDialog
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 233);
            this.ControlBox = false;
            this.Controls.Add(this._borderPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CommonDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dialog Title";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommonDialog_FormClosing);
            this.Load += new System.EventHandler(this.CommonDialog_Load);
            this._titlePanel.ResumeLayout(false);
            this._titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titlePictureBox)).EndInit();
            this._buttonPanel.ResumeLayout(false);
            this._borderPanel.ResumeLayout(false);
            this._borderPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _titlePanel;
        private System.Windows.Forms.PictureBox _titlePictureBox;
        private System.Windows.Forms.Label _titleLabel;
        private System.Windows.Forms.Panel _buttonPanel;
        protected System.Windows.Forms.Panel _messagePanel;
        private DalveRio.Pos.Terminal.UI.Buttons.GlassButton _okButton;
        private System.Windows.Forms.Panel _borderPanel;
        private DalveRio.Pos.Terminal.UI.Buttons.GlassButton _cancelButton;
    }
}
