using System.Drawing;
using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public partial class ListItem : UserControl
    {
        public string ID;
        protected Label _nameLabel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ListItem()
        {
            InitializeComponent();
        }

        #region Component Overrides

        public override string Text
        {
            get
            {
                return _nameLabel.Text;
            }
            set
            {
                _nameLabel.Text = value;
            }
        }

        #endregion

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
            _nameLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            _nameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _nameLabel.AutoEllipsis = true;
            _nameLabel.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _nameLabel.Location = new System.Drawing.Point(0, 0);
            _nameLabel.Margin = new Padding(0);
            _nameLabel.Name = "_nameLabel";
            _nameLabel.Size = new System.Drawing.Size(180, 40);
            _nameLabel.TabIndex = 0;
            _nameLabel.Text = "New List Item";
            _nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_nameLabel);
            Margin = new Padding(3, 10, 3, 10);
            Name = "ListItem";
            Size = new System.Drawing.Size(200, 40);
            ResumeLayout(false);
        }

        #endregion
    }
}
