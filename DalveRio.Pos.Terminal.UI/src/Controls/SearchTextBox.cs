/*
 * A WinForms search field whose label shows either the query or a grey placeholder. A search
 * button and a clear button sit at the same spot, and only one is visible at a time. Setting
 * Active subscribes to the supplied keyboard's KeyClick, so key presses arrive in
 * KeyboardKey_Clicked and become edits of QueryText; Return deactivates it. Text written through
 * QueryText raises QueryTextChanged via the label's TextChanged handler, which also swaps the two
 * buttons. OnPaint draws the rounded outline, blue while active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Shapes;
using System.Drawing.Drawing2D;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public class SearchTextBox : UserControl
    {
        #region Private Members...

        [DllImport("user32.dll")]
        static extern int MapVirtualKey(uint uCode, uint uMaptype);

        //Search functions...
        private bool _active = false;
        private POSKeyboard2Control _keyboard = null;

        //Search Label Settings...
        private int _maxQueryLength = 20;
        private bool _ignoreEvents = true;
        private string _placeholder = "search";

        //GUI Settings...
        private Label _searchLabel;
        private GlassButton _searchButton;
        private GlassButton _clearButton;

        #endregion

        #region Constructor...

        public SearchTextBox(POSKeyboard2Control keyboard)
        {
            this.InitializeComponent();

            //Pass in the Keyboard Control...
            _keyboard = keyboard;
        }

        #endregion

        #region Properties...

        public event EventHandler QueryTextChanged;
        public string Placeholder
        {
            get
            {
                return _placeholder;
            }
            set
            {
                _placeholder = value;
                // Shows the new placeholder at once; because the label then holds it, QueryText
                // reads empty.
                this.QueryText = value;
            }
        }

        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;

                //Unbind from Keyboard...
                _keyboard.KeyClick -= this.KeyboardKey_Clicked;

                // The handler was removed just above, so setting Active true twice still leaves a
                // single subscription from this setter.
                if (_active)
                {
                    //Bind to Keyboard...
                    _keyboard.KeyClick += KeyboardKey_Clicked;
                    _searchLabel.ForeColor = Color.Black;
                    // Clears the placeholder: when the label shows it, the getter returns empty
                    // and the label is set to "", while real query text is rewritten unchanged.
                    this.QueryText = this.QueryText;
                }

                // On deactivation with a blank query, the placeholder returns in grey; a non-blank
                // query stays as typed.
                if (_active == false && this.QueryText.Trim() == string.Empty)
                {
                    this.QueryText = this.Placeholder;
                    _searchLabel.ForeColor = Color.FromArgb(180, 180, 180);
                }

                //Force Re-Paint...
                this.Invalidate();
            }
        }

        public int MaxQueryLength
        {
            get
            {
                return _maxQueryLength;
            }
            set
            {
                _maxQueryLength = value;
            }
        }

        public string QueryText
        {
            get
            {
                // A query equal to the placeholder text also reads as empty here.
                if (_searchLabel.Text == this.Placeholder)
                {
                    return string.Empty;
                }
                else
                {
                    return _searchLabel.Text;
                }
            }
            set
            {
                // _ignoreEvents is lowered only while the label text changes. This way only
                // changes made through this setter make the TextChanged handler raise
                // QueryTextChanged.
                _ignoreEvents = false;
                _searchLabel.Text = value;
                _ignoreEvents = true;
            }
        }

        #endregion

        #region Event Handlers...

        public void KeyboardKey_Clicked(object sender, KeyEventArgs e)
        {

            switch (e.KeyData)
            {
                //Handle Keyboard Key "Delete", "Backspace" and "Enter"...
                case Keys.Delete:
                    this.QueryText = string.Empty;
                    break;
                case Keys.Back:
                    try
                    {
                        // On an empty query Remove(-1) throws, and the empty catch turns Backspace
                        // into a no-op.
                        this.QueryText = this.QueryText.Remove(this.QueryText.Length - 1);
                    }
                    catch { }
                    break;
                case Keys.Return:

                    //Switch go off State...
                    Active = false;
                    break;
                case Keys.D0:
                    // Appends two zeros, so it needs room for both. With MaxQueryLength 20, a
                    // query of 18 characters grows to 20 and one of 19 is left unchanged.
                    if (this.QueryText.Length < this.MaxQueryLength - 1)
                    {
                        this.QueryText = this.QueryText + "00";
                    }
                    break;

                //Default... Check for Query and Append To Text Label...
                default:

                    //We will check the length of this text...
                    if (this.QueryText.Length < this.MaxQueryLength)
                    {
                        int key;
                        // Map type 2 asks the Win32 MapVirtualKey for the character value of the
                        // virtual key. If the call throws TypeLoadException, KeyCharacter.Of
                        // supplies the value instead.
                        try { key = MapVirtualKey((uint)e.KeyData, 2); }
                        catch (TypeLoadException) { key = KeyCharacter.Of(e.KeyData); }
                        this.QueryText = this.QueryText + Convert.ToChar(key).ToString();
                    }
                    break;
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            OnClearButtonClicked(sender, e);
        }

        /// <summary>
        /// Wired to both the label and the search button: it activates the box, then raises this
        /// control's own Click.
        /// </summary>
        private void SearchTextBox_Clicked(object sender, EventArgs e)
        {
            this.Active = true;
            this.OnClick(e);
        }

        private void SearchLabel_TextChanged(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Tests QueryText rather than the label text, so the placeholder counts as empty and
            // brings back the search button.
            if (this.QueryText != string.Empty)
            {
                _clearButton.Visible = true;
                _searchButton.Visible = false;
            }
            else
            {
                _clearButton.Visible = false;
                _searchButton.Visible = true;
            }
            this.ResumeLayout(true);

            if (!_ignoreEvents)
            {
                OnTextChanged(this, e);
            }
        }

        #endregion

        #region Event Invokers...

        /// <summary>
        /// Clearing goes through QueryText, so it raises QueryTextChanged and shows the search
        /// button again, but leaves Active unchanged.
        /// </summary>
        protected void OnClearButtonClicked(object sender, EventArgs e)
        {
            this.QueryText = string.Empty;
        }

        protected void OnTextChanged(object sender, EventArgs e)
        {
            if (QueryTextChanged != null)
            {
                QueryTextChanged(sender, e);
            }
        }

        #endregion

        #region Painting...

        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception during painting is caught and ignored.
            try
            {
                base.OnPaint(e);

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                using (RoundedRectangle r = new RoundedRectangle())
                {

                    // The outline covers the width left of the button. At the default 300 by 44
                    // size it is 253 by 41, with left radii of 20.5 giving a round left end.
                    r.Rectangle = new RectangleF(1, 1, this.Width - _searchButton.Width - 2, this.Height - 3);
                    r.TopLeftCornerRadius = r.Rectangle.Height / 2;
                    r.BottomLeftCornerRadius = r.Rectangle.Height / 2;
                    using (Pen p = new Pen(this.Active ? Color.SteelBlue : Color.FromArgb(180, 180, 180)))
                    {
                        e.Graphics.DrawPath(p, r.GraphicsPath);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Visual Studio Component Editor...

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code...

        //Required method for Designer support - do not modify...
        private void InitializeComponent()
        {
            this._searchLabel = new System.Windows.Forms.Label();
            this._searchButton = new GlassButton();
            this._clearButton = new GlassButton();
            this.SuspendLayout();
            // 
            // _searchLabel
            // 
            this._searchLabel.AutoEllipsis = true;
            this._searchLabel.ForeColor = Color.FromArgb(180, 180, 180);
            this._searchLabel.Location = new Point(21, 2);
            this._searchLabel.Name = "_searchLabel";
            this._searchLabel.Size = new Size(234, 40);
            this._searchLabel.TabIndex = 0;
            this._searchLabel.Text = "search";
            this._searchLabel.TextAlign = ContentAlignment.MiddleLeft;
            this._searchLabel.TextChanged += new EventHandler(this.SearchLabel_TextChanged);
            this._searchLabel.Click += new EventHandler(this.SearchTextBox_Clicked);
            // 
            // _searchButton
            // 
            this._searchButton.BackgroundImage = DalveRio.Pos.Terminal.UI.Properties.Resources.search;
            this._searchButton.BackgroundImageLayout = ImageLayout.Center;
            this._searchButton.BaseColor = Color.SteelBlue;

            this._searchButton.BottomLeftCornerRadius = 0F;
            this._searchButton.BottomRightCornerRadius = 21F;
            this._searchButton.FlatAppearance.BorderColor = Color.FromArgb(180, 180, 180);
            this._searchButton.FlatAppearance.BorderSize = 0;
            this._searchButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._searchButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._searchButton.GlassAlpha = 50;
            this._searchButton.GlassColor = Color.Transparent;
            this._searchButton.HighlightAlpha = 150;
            this._searchButton.HighlightColor = Color.White;
            this._searchButton.Location = new Point(255, 1);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new Size(45, 42);
            this._searchButton.TabIndex = 1;
            this._searchButton.TopLeftCornerRadius = 0F;
            this._searchButton.TopRightCornerRadius = 21F;
            this._searchButton.UseVisualStyleBackColor = true;
            this._searchButton.Click += new System.EventHandler(this.SearchTextBox_Clicked);
            // 
            // _clearButton
            // 
            this._clearButton.BackgroundImage = DalveRio.Pos.Terminal.UI.Properties.Resources.delete;
            this._clearButton.BackgroundImageLayout = ImageLayout.Center;
            this._clearButton.BaseColor = Color.FromArgb(153, 0, 0);

            this._clearButton.BottomLeftCornerRadius = 0F;
            this._clearButton.BottomRightCornerRadius = 21F;
            this._clearButton.FlatAppearance.BorderColor = Color.FromArgb(180, 180, 180);
            this._clearButton.FlatAppearance.BorderSize = 0;
            this._clearButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._clearButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._clearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._clearButton.GlassAlpha = 50;
            this._clearButton.GlassColor = Color.Transparent;
            this._clearButton.HighlightAlpha = 150;
            this._clearButton.HighlightColor = Color.White;
            this._clearButton.Location = new Point(255, 1);
            this._clearButton.Name = "_clearButton";
            this._clearButton.Size = new Size(45, 42);
            this._clearButton.TabIndex = 2;
            this._clearButton.TopLeftCornerRadius = 0F;
            this._clearButton.TopRightCornerRadius = 21F;
            this._clearButton.UseVisualStyleBackColor = true;
            this._clearButton.Visible = false;
            this._clearButton.Click += new System.EventHandler(this.ClearButton_Click);

            //
            // SearchTextBox
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._searchButton);
            this.Controls.Add(this._clearButton);
            this.Controls.Add(_searchLabel);
            this.Font = new Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SearchTextBox";
            this.Size = new System.Drawing.Size(300, 44);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
