using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Shapes;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public partial class EditableListItem : DeletableListItem
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int MapVirtualKey(uint uCode, uint uMaptype);
        bool _editing = false;
        POSKeyboard2Control _keyboard = null;
        int _maxTextLength = 20;
        private IContainer components = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public EditableListItem(POSKeyboard2Control keyboard)
            : base()
        {
            InitializeComponent();
            _keyboard = keyboard;
        }

        public event MouseEventHandler MouseUp;

        public bool Editing
        {
            get
            {
                return _editing;
            }
            set
            {
                _editing = value;
                _keyboard.Focus();
                _keyboard.KeyClick -= new KeyEventHandler(KeyboardKey_Clicked);
                if (_editing)
                {
                    _keyboard.KeyClick += new KeyEventHandler(KeyboardKey_Clicked);
                }
                if (!_editing && Text.Trim() == string.Empty)
                {
                    OnDeleteButtonClicked(this, new EventArgs());
                }
                else
                    this.Invalidate();
            }
        }

        public int MaxTextLength
        {
            get
            {
                return _maxTextLength;
            }
            set
            {
                _maxTextLength = value;
            }
        }

        public void KeyboardKey_Clicked(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Delete:
                    Text = string.Empty;
                    break;
                case Keys.Back:
                    try
                    {
                        Text = Text.Remove(Text.Length - 1);
                    }
                    catch { }
                    break;
                case Keys.Return:
                    Editing = false;
                    break;
                case Keys.D0: //Double 0 button
                    if (Text.Length < MaxTextLength - 1)
                    {
                        Text = Text + "00";
                    }
                    break;
                case Keys.Cancel:
                    Text = string.Empty;
                    Editing = false;
                    break;
                default: //Other characters
                    if (Text.Length < MaxTextLength)
                    {
                        int c;
                        try { c = MapVirtualKey((uint)e.KeyData, 2); }
                        catch (TypeLoadException) { c = KeyCharacter.Of(e.KeyData); }
                        string cc = Convert.ToChar(c).ToString();
                        Text = Text + cc;
                    }
                    break;
            }
        }

        void NameLabel_MouseUp(object sender, MouseEventArgs e)
        {
            Editing = true;
            OnMouseUp(this, e);
        }

        void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUp != null)
            {
                MouseUp(sender, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                if (Editing)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    var rectangle = ClientRectangle;
                    rectangle.Width -= 20;
                    rectangle.Height--;
                    using (var roundedRectangle = new RoundedRectangle())
                    {
                        roundedRectangle.Rectangle = rectangle;
                        roundedRectangle.CornerRadius = 4;
                        using (var pen = new Pen(Color.SteelBlue))
                        {
                            e.Graphics.DrawPath(pen, roundedRectangle.GraphicsPath);
                        }
                    }
                }
            }
            catch (Exception) { }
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
            this.SuspendLayout();
            // 
            // _deleteButton
            // 
            this._deleteButton.FlatAppearance.BorderSize = 0;
            this._deleteButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._deleteButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._deleteButton.Location = new System.Drawing.Point(142, 2);
            // 
            // _nameLabel
            // 
            this._nameLabel.Size = new System.Drawing.Size(136, 36);
            this._nameLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NameLabel_MouseUp);
            // 
            // EditableListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "EditableListItem";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
