/*
 * Builds a fixed 360 by 369 keypad of twelve KeypadButton controls in three columns: 7 to 9 on
 * top, then 4 to 6 and 1 to 3, and a bottom row of Reset, 0 and "<<". InitializeComponent creates
 * and places the buttons. It also hooks each button's KeyDown, and the control's own, to one
 * handler that re-raises it as KeyClick. The constructor must call InitializeComponent first,
 * because that is what creates the fields it then assigns a Keys value to.
 */
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public class POSKeypad4Control : UserControl
    {
        private KeypadButton _sevenKeyPadButton;
        private KeypadButton _eightKeyPadButton;
        private KeypadButton _nineKeyPadButton;
        private KeypadButton _clearKeyPadButton;
        private KeypadButton _fourKeyPadButton;
        private KeypadButton _fiveKeyPadButton;
        private KeypadButton _sixKeyPadButton;
        private KeypadButton _backKeyPadButton;
        private KeypadButton _oneKeyPadButton;
        private KeypadButton _twoKeyPadButton;
        private KeypadButton _threeKeyPadButton;
        private KeypadButton _zeroKeyPadButton;
        private System.ComponentModel.IContainer components = null;

        public POSKeypad4Control()
        {
            InitializeComponent();

            // The two edit buttons take Back and Delete, and the digits take the NumPad codes
            // rather than D0 to D9, so code comparing against these values must use the same
            // codes.
            _backKeyPadButton.Keys = Keys.Back;
            _clearKeyPadButton.Keys = Keys.Delete;
            _zeroKeyPadButton.Keys = Keys.NumPad0;
            _oneKeyPadButton.Keys = Keys.NumPad1;
            _twoKeyPadButton.Keys = Keys.NumPad2;
            _threeKeyPadButton.Keys = Keys.NumPad3;
            _fourKeyPadButton.Keys = Keys.NumPad4;
            _fiveKeyPadButton.Keys = Keys.NumPad5;
            _sixKeyPadButton.Keys = Keys.NumPad6;
            _sevenKeyPadButton.Keys = Keys.NumPad7;
            _eightKeyPadButton.Keys = Keys.NumPad8;
            _nineKeyPadButton.Keys = Keys.NumPad9;
        }

        /// <summary>
        /// This is write-only: it pushes one flag to all twelve buttons and stores nothing, so
        /// there is no value to read back.
        /// </summary>
        public bool ShowMouseOverEffects
        {
            set
            {
                _backKeyPadButton.ShowMouseOverEffects = value;
                _clearKeyPadButton.ShowMouseOverEffects = value;
                _zeroKeyPadButton.ShowMouseOverEffects = value;
                _oneKeyPadButton.ShowMouseOverEffects = value;
                _twoKeyPadButton.ShowMouseOverEffects = value;
                _threeKeyPadButton.ShowMouseOverEffects = value;
                _fourKeyPadButton.ShowMouseOverEffects = value;
                _fiveKeyPadButton.ShowMouseOverEffects = value;
                _sixKeyPadButton.ShowMouseOverEffects = value;
                _sevenKeyPadButton.ShowMouseOverEffects = value;
                _eightKeyPadButton.ShowMouseOverEffects = value;
                _nineKeyPadButton.ShowMouseOverEffects = value;
            }
        }

        /// <summary>
        /// Passes straight through to the clear button's caption, which the designer sets to
        /// "Reset".
        /// </summary>
        public string ClearText
        {
            get { return _clearKeyPadButton.Text; }
            set { _clearKeyPadButton.Text = value; }
        }

        /// <summary>
        /// Raised with the original sender, so a subscriber can tell which button, or the keypad
        /// itself, got the key press.
        /// </summary>
        public event KeyEventHandler KeyClick;

        private void POSKeypad4Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyClick != null)
            {
                KeyClick(sender, e);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _zeroKeyPadButton = new KeypadButton();
            _threeKeyPadButton = new KeypadButton();
            _twoKeyPadButton = new KeypadButton();
            _oneKeyPadButton = new KeypadButton();
            _backKeyPadButton = new KeypadButton();
            _sixKeyPadButton = new KeypadButton();
            _fiveKeyPadButton = new KeypadButton();
            _fourKeyPadButton = new KeypadButton();
            _clearKeyPadButton = new KeypadButton();
            _nineKeyPadButton = new KeypadButton();
            _eightKeyPadButton = new KeypadButton();
            _sevenKeyPadButton = new KeypadButton();
            SuspendLayout();
            // 
            // _zeroKeyPadButton
            // 
            _zeroKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _zeroKeyPadButton.BottomLeftCornerRadius = 1F;
            _zeroKeyPadButton.BottomRightCornerRadius = 1F;
            _zeroKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _zeroKeyPadButton.FlatAppearance.BorderSize = 0;
            _zeroKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _zeroKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _zeroKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _zeroKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72564F);
            _zeroKeyPadButton.GlassAlpha = 0;
            _zeroKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _zeroKeyPadButton.HighlightAlpha = 0;
            _zeroKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _zeroKeyPadButton.Location = new System.Drawing.Point(120, 277);
            _zeroKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _zeroKeyPadButton.Name = "_zeroKeyPadButton";
            _zeroKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _zeroKeyPadButton.TabIndex = 13;
            _zeroKeyPadButton.Text = "0";
            _zeroKeyPadButton.TopLeftCornerRadius = 1F;
            _zeroKeyPadButton.TopRightCornerRadius = 1F;
            _zeroKeyPadButton.UseVisualStyleBackColor = true;
            _zeroKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _threeKeyPadButton
            // 
            _threeKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _threeKeyPadButton.BottomLeftCornerRadius = 1F;
            _threeKeyPadButton.BottomRightCornerRadius = 1F;
            _threeKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _threeKeyPadButton.FlatAppearance.BorderSize = 0;
            _threeKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _threeKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _threeKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _threeKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72564F);
            _threeKeyPadButton.GlassAlpha = 0;
            _threeKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _threeKeyPadButton.HighlightAlpha = 0;
            _threeKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _threeKeyPadButton.Location = new System.Drawing.Point(240, 185);
            _threeKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _threeKeyPadButton.Name = "_threeKeyPadButton";
            _threeKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _threeKeyPadButton.TabIndex = 10;
            _threeKeyPadButton.Text = "3";
            _threeKeyPadButton.TopLeftCornerRadius = 1F;
            _threeKeyPadButton.TopRightCornerRadius = 1F;
            _threeKeyPadButton.UseVisualStyleBackColor = true;
            _threeKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _twoKeyPadButton
            // 
            _twoKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _twoKeyPadButton.BottomLeftCornerRadius = 1F;
            _twoKeyPadButton.BottomRightCornerRadius = 1F;
            _twoKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _twoKeyPadButton.FlatAppearance.BorderSize = 0;
            _twoKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _twoKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _twoKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _twoKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72564F);
            _twoKeyPadButton.GlassAlpha = 0;
            _twoKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _twoKeyPadButton.HighlightAlpha = 0;
            _twoKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _twoKeyPadButton.Location = new System.Drawing.Point(120, 185);
            _twoKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _twoKeyPadButton.Name = "_twoKeyPadButton";
            _twoKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _twoKeyPadButton.TabIndex = 9;
            _twoKeyPadButton.Text = "2";
            _twoKeyPadButton.TopLeftCornerRadius = 1F;
            _twoKeyPadButton.TopRightCornerRadius = 1F;
            _twoKeyPadButton.UseVisualStyleBackColor = true;
            _twoKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _oneKeyPadButton
            // 
            _oneKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _oneKeyPadButton.BottomLeftCornerRadius = 1F;
            _oneKeyPadButton.BottomRightCornerRadius = 1F;
            _oneKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _oneKeyPadButton.FlatAppearance.BorderSize = 0;
            _oneKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _oneKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _oneKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _oneKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72564F);
            _oneKeyPadButton.GlassAlpha = 0;
            _oneKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _oneKeyPadButton.HighlightAlpha = 0;
            _oneKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _oneKeyPadButton.Location = new System.Drawing.Point(0, 185);
            _oneKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _oneKeyPadButton.Name = "_oneKeyPadButton";
            _oneKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _oneKeyPadButton.TabIndex = 8;
            _oneKeyPadButton.Text = "1";
            _oneKeyPadButton.TopLeftCornerRadius = 1F;
            _oneKeyPadButton.TopRightCornerRadius = 1F;
            _oneKeyPadButton.UseVisualStyleBackColor = true;
            _oneKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _backKeyPadButton
            // 
            _backKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(222, 231, 239);
            _backKeyPadButton.BottomLeftCornerRadius = 1F;
            _backKeyPadButton.BottomRightCornerRadius = 1F;
            _backKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _backKeyPadButton.FlatAppearance.BorderSize = 0;
            _backKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _backKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _backKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _backKeyPadButton.Font = new System.Drawing.Font("Arial Narrow", 11.97703F, System.Drawing.FontStyle.Bold);
            _backKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(16, 52, 107);
            _backKeyPadButton.GlassAlpha = 0;
            _backKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _backKeyPadButton.HighlightAlpha = 0;
            _backKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _backKeyPadButton.Location = new System.Drawing.Point(240, 275);
            _backKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _backKeyPadButton.Name = "_backKeyPadButton";
            _backKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _backKeyPadButton.TabIndex = 7;
            _backKeyPadButton.Text = "<<";
            _backKeyPadButton.TopLeftCornerRadius = 1F;
            _backKeyPadButton.TopRightCornerRadius = 1F;
            _backKeyPadButton.UseVisualStyleBackColor = true;
            _backKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _sixKeyPadButton
            // 
            _sixKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _sixKeyPadButton.BottomLeftCornerRadius = 1F;
            _sixKeyPadButton.BottomRightCornerRadius = 1F;
            _sixKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _sixKeyPadButton.FlatAppearance.BorderSize = 0;
            _sixKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _sixKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _sixKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _sixKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72564F);
            _sixKeyPadButton.GlassAlpha = 0;
            _sixKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _sixKeyPadButton.HighlightAlpha = 0;
            _sixKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _sixKeyPadButton.Location = new System.Drawing.Point(240, 92);
            _sixKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _sixKeyPadButton.Name = "_sixKeyPadButton";
            _sixKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _sixKeyPadButton.TabIndex = 6;
            _sixKeyPadButton.Text = "6";
            _sixKeyPadButton.TopLeftCornerRadius = 1F;
            _sixKeyPadButton.TopRightCornerRadius = 1F;
            _sixKeyPadButton.UseVisualStyleBackColor = true;
            _sixKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _fiveKeyPadButton
            // 
            _fiveKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _fiveKeyPadButton.BottomLeftCornerRadius = 1F;
            _fiveKeyPadButton.BottomRightCornerRadius = 1F;
            _fiveKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _fiveKeyPadButton.FlatAppearance.BorderSize = 0;
            _fiveKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _fiveKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _fiveKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _fiveKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72564F);
            _fiveKeyPadButton.GlassAlpha = 0;
            _fiveKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _fiveKeyPadButton.HighlightAlpha = 0;
            _fiveKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _fiveKeyPadButton.Location = new System.Drawing.Point(120, 92);
            _fiveKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _fiveKeyPadButton.Name = "_fiveKeyPadButton";
            _fiveKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _fiveKeyPadButton.TabIndex = 5;
            _fiveKeyPadButton.Text = "5";
            _fiveKeyPadButton.TopLeftCornerRadius = 1F;
            _fiveKeyPadButton.TopRightCornerRadius = 1F;
            _fiveKeyPadButton.UseVisualStyleBackColor = true;
            _fiveKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _fourKeyPadButton
            // 
            _fourKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _fourKeyPadButton.BottomLeftCornerRadius = 0F;
            _fourKeyPadButton.BottomRightCornerRadius = 0F;
            _fourKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _fourKeyPadButton.FlatAppearance.BorderSize = 0;
            _fourKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _fourKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _fourKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _fourKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72564F);
            _fourKeyPadButton.GlassAlpha = 0;
            _fourKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _fourKeyPadButton.HighlightAlpha = 0;
            _fourKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _fourKeyPadButton.Location = new System.Drawing.Point(0, 92);
            _fourKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _fourKeyPadButton.Name = "_fourKeyPadButton";
            _fourKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _fourKeyPadButton.TabIndex = 4;
            _fourKeyPadButton.Text = "4";
            _fourKeyPadButton.TopLeftCornerRadius = 1F;
            _fourKeyPadButton.TopRightCornerRadius = 1F;
            _fourKeyPadButton.UseVisualStyleBackColor = true;
            _fourKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _clearKeyPadButton
            // 
            _clearKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(222, 231, 239);
            _clearKeyPadButton.BottomLeftCornerRadius = 0F;
            _clearKeyPadButton.BottomRightCornerRadius = 0F;
            _clearKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _clearKeyPadButton.FlatAppearance.BorderSize = 0;
            _clearKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _clearKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _clearKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _clearKeyPadButton.Font = new System.Drawing.Font("Arial", 9.732784F, System.Drawing.FontStyle.Bold);
            _clearKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(16, 52, 107);
            _clearKeyPadButton.GlassAlpha = 0;
            _clearKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _clearKeyPadButton.HighlightAlpha = 0;
            _clearKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _clearKeyPadButton.Location = new System.Drawing.Point(0, 277);
            _clearKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _clearKeyPadButton.Name = "_clearKeyPadButton";
            _clearKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _clearKeyPadButton.TabIndex = 3;
            _clearKeyPadButton.Text = "Reset";
            _clearKeyPadButton.TopLeftCornerRadius = 1F;
            _clearKeyPadButton.TopRightCornerRadius = 1F;
            _clearKeyPadButton.UseVisualStyleBackColor = true;
            _clearKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _nineKeyPadButton
            // 
            _nineKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _nineKeyPadButton.BottomLeftCornerRadius = 0F;
            _nineKeyPadButton.BottomRightCornerRadius = 0F;
            _nineKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _nineKeyPadButton.FlatAppearance.BorderSize = 0;
            _nineKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _nineKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _nineKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _nineKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72564F);
            _nineKeyPadButton.GlassAlpha = 0;
            _nineKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _nineKeyPadButton.HighlightAlpha = 0;
            _nineKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _nineKeyPadButton.Location = new System.Drawing.Point(240, 0);
            _nineKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _nineKeyPadButton.Name = "_nineKeyPadButton";
            _nineKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _nineKeyPadButton.TabIndex = 2;
            _nineKeyPadButton.Text = "9";
            _nineKeyPadButton.TopLeftCornerRadius = 1F;
            _nineKeyPadButton.TopRightCornerRadius = 1F;
            _nineKeyPadButton.UseVisualStyleBackColor = true;
            _nineKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _eightKeyPadButton
            // 
            _eightKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _eightKeyPadButton.BottomLeftCornerRadius = 0F;
            _eightKeyPadButton.BottomRightCornerRadius = 0F;
            _eightKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _eightKeyPadButton.FlatAppearance.BorderSize = 0;
            _eightKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _eightKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _eightKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _eightKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72431F);
            _eightKeyPadButton.GlassAlpha = 0;
            _eightKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _eightKeyPadButton.HighlightAlpha = 0;
            _eightKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _eightKeyPadButton.Location = new System.Drawing.Point(120, 0);
            _eightKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _eightKeyPadButton.Name = "_eightKeyPadButton";
            _eightKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _eightKeyPadButton.TabIndex = 1;
            _eightKeyPadButton.Text = "8";
            _eightKeyPadButton.TopLeftCornerRadius = 1F;
            _eightKeyPadButton.TopRightCornerRadius = 1F;
            _eightKeyPadButton.UseVisualStyleBackColor = true;
            _eightKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // _sevenKeyPadButton
            // 
            _sevenKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            _sevenKeyPadButton.BottomLeftCornerRadius = 0F;
            _sevenKeyPadButton.BottomRightCornerRadius = 0F;
            _sevenKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _sevenKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72431F);
            _sevenKeyPadButton.GlassAlpha = 0;
            _sevenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _sevenKeyPadButton.HighlightAlpha = 0;
            _sevenKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _sevenKeyPadButton.Location = new System.Drawing.Point(0, 0);
            _sevenKeyPadButton.Margin = new Padding(4, 5, 4, 5);
            _sevenKeyPadButton.Name = "_sevenKeyPadButton";
            _sevenKeyPadButton.Size = new System.Drawing.Size(120, 92);
            _sevenKeyPadButton.TabIndex = 0;
            _sevenKeyPadButton.Text = "7";
            _sevenKeyPadButton.TopLeftCornerRadius = 1F;
            _sevenKeyPadButton.TopRightCornerRadius = 1F;
            _sevenKeyPadButton.UseVisualStyleBackColor = true;
            _sevenKeyPadButton.KeyDown += POSKeypad4Control_KeyDown;
            // 
            // POSKeypad4Control
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_zeroKeyPadButton);
            Controls.Add(_threeKeyPadButton);
            Controls.Add(_twoKeyPadButton);
            Controls.Add(_oneKeyPadButton);
            Controls.Add(_backKeyPadButton);
            Controls.Add(_sixKeyPadButton);
            Controls.Add(_fiveKeyPadButton);
            Controls.Add(_fourKeyPadButton);
            Controls.Add(_clearKeyPadButton);
            Controls.Add(_nineKeyPadButton);
            Controls.Add(_eightKeyPadButton);
            Controls.Add(_sevenKeyPadButton);
            Margin = new Padding(4, 5, 4, 5);
            MaximumSize = new System.Drawing.Size(360, 369);
            MinimumSize = new System.Drawing.Size(360, 369);
            Name = "POSKeypad4Control";
            Size = new System.Drawing.Size(360, 369);
            KeyDown += POSKeypad4Control_KeyDown;
            ResumeLayout(false);
        }

        #endregion
    }
}
