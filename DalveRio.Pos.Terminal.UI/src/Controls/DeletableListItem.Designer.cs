using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;
using System.Drawing;
using System;
using DalveRio.Pos.Terminal.UI.Properties;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public partial class DeletableListItem : ListItem
    {
        protected GlassButton _deleteButton;

        private IContainer components = null;

        /// <summary>
		/// Constructor
		/// </summary>
		public DeletableListItem()
            :
            base()
        {
            InitializeComponent();
        }

        public event EventHandler Deleted;

        void DeleteButton_Click(object sender, EventArgs e)
        {
            OnDeleteButtonClicked(this, e);
        }

        protected void OnDeleteButtonClicked(object sender, EventArgs e)
        {
            if (Deleted != null)
            {
                Deleted(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._deleteButton = new GlassButton();
            this.SuspendLayout();
            // 
            // _nameLabel
            // 
            this._nameLabel.Location = new System.Drawing.Point(2, 2);
            this._nameLabel.Size = new System.Drawing.Size(136, 36);
            // 
            // _deleteButton
            // 
            this._deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Right)));
            this._deleteButton.BackgroundImage = Resources.delete;
            this._deleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._deleteButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._deleteButton.CornerRadius = 2F;
            this._deleteButton.FlatAppearance.BorderSize = 0;
            this._deleteButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._deleteButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._deleteButton.GlassAlpha = ((short)(50));
            this._deleteButton.GlassColor = System.Drawing.Color.Transparent;
            this._deleteButton.HighlightAlpha = ((short)(150));
            this._deleteButton.HighlightColor = System.Drawing.Color.White;
            this._deleteButton.Location = new System.Drawing.Point(142, 2);
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(36, 36);
            this._deleteButton.TabIndex = 1;
            this._deleteButton.UseVisualStyleBackColor = true;
            this._deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // DeletableListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._deleteButton);
            this.Name = "DeletableListItem";
            this.Controls.SetChildIndex(this._deleteButton, 0);
            this.Controls.SetChildIndex(this._nameLabel, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
