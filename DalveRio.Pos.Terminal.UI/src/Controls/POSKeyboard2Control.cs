/*
 * Builds a fixed 800 by 225 pixel on-screen keyboard of 44 keypad buttons: three letter rows, a
 * space bar, and a numeric pad with clear, back, enter, cancel and 00 keys. InitializeComponent
 * creates and places the buttons, and then the constructor gives each one a Keys value. A KeyDown
 * on any button, or on the control itself, goes to one shared handler that re-raises it unchanged
 * as KeyClick. Setters let the host relabel three keys, toggle hover effects on GlassButton
 * children and set a border colour that OnPaint draws.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DalveRio.Pos.Terminal.UI.Shapes;
using DalveRio.Pos.Terminal.UI.Buttons;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    /// <summary>
    /// On-screen keyboard with letter keys and a numeric keypad.
    /// </summary>
    public class POSKeyboard2Control : UserControl
    {
        /// <summary>
        /// Each key field is created and placed in InitializeComponent, and must exist before the
        /// constructor assigns its Keys value.
        /// </summary>
        private KeypadButton _pKeyPadButton;
        private KeypadButton _kKeyPadButton;
        private KeypadButton _commaKeyPadButton;
        private KeypadButton _spaceKeyPadButton;
        private KeypadButton _qKeyPadButton;
        private KeypadButton _wKeyPadButton;
        private KeypadButton _eKeyPadButton;
        private KeypadButton _rKeyPadButton;
        private KeypadButton _tKeyPadButton;
        private KeypadButton _yKeyPadButton;
        private KeypadButton _uKeyPadButton;
        private KeypadButton _iKeyPadButton;
        private KeypadButton _oKeyPadButton;
        private KeypadButton _aKeyPadButton;
        private KeypadButton _sKeyPadButton;
        private KeypadButton _dKeyPadButton;
        private KeypadButton _lKeyPadButton;
        private KeypadButton _fKeyPadButton;
        private KeypadButton _gKeyPadButton;
        private KeypadButton _hKeyPadButton;
        private KeypadButton _jKeyPadButton;
        private KeypadButton _hyphenKeyPadButton;
        private KeypadButton _mKeyPadButton;
        private KeypadButton _nKeyPadButton;
        private KeypadButton _bKeyPadButton;
        private KeypadButton _vKeyPadButton;
        private KeypadButton _cKeyPadButton;
        private KeypadButton _xKeyPadButton;
        private KeypadButton _zKeyPadButton;
        private KeypadButton _sevenKeyPadButton;
        private KeypadButton _eightKeyPadButton;
        private KeypadButton _nineKeyPadButton;
        private KeypadButton _clearKeyPadButton;
        private KeypadButton _backKeyPadButton;
        private KeypadButton _sixKeyPadButton;
        private KeypadButton _fiveKeyPadButton;
        private KeypadButton _fourKeyPadButton;
        private KeypadButton _threeKeyPadButton;
        private KeypadButton _twoKeyPadButton;
        private KeypadButton _oneKeyPadButton;
        private KeypadButton _enterKeyPadButton;
        private KeypadButton _hundredsKeyPadButton;
        private KeypadButton _zeroKeyPadButton;
        private KeypadButton _cancelKeyPadButton;

        public POSKeyboard2Control()
        {
            // Must run first, because the Keys assignments below dereference the buttons it
            // creates and would throw NullReferenceException otherwise.
            InitializeComponent();

            _aKeyPadButton.Keys = Keys.A;
            _bKeyPadButton.Keys = Keys.B;
            _cKeyPadButton.Keys = Keys.C;
            _dKeyPadButton.Keys = Keys.D;
            _eKeyPadButton.Keys = Keys.E;
            _fKeyPadButton.Keys = Keys.F;
            _gKeyPadButton.Keys = Keys.G;
            _hKeyPadButton.Keys = Keys.H;
            _iKeyPadButton.Keys = Keys.I;
            _jKeyPadButton.Keys = Keys.J;
            _kKeyPadButton.Keys = Keys.K;
            _lKeyPadButton.Keys = Keys.L;
            _mKeyPadButton.Keys = Keys.M;
            _nKeyPadButton.Keys = Keys.N;
            _oKeyPadButton.Keys = Keys.O;
            _pKeyPadButton.Keys = Keys.P;
            _qKeyPadButton.Keys = Keys.Q;
            _rKeyPadButton.Keys = Keys.R;
            _sKeyPadButton.Keys = Keys.S;
            _tKeyPadButton.Keys = Keys.T;
            _uKeyPadButton.Keys = Keys.U;
            _vKeyPadButton.Keys = Keys.V;
            _wKeyPadButton.Keys = Keys.W;
            _xKeyPadButton.Keys = Keys.X;
            _yKeyPadButton.Keys = Keys.Y;
            _zKeyPadButton.Keys = Keys.Z;
            _commaKeyPadButton.Keys = Keys.Oemcomma;
            _hyphenKeyPadButton.Keys = Keys.OemMinus;
            _spaceKeyPadButton.Keys = Keys.Space;
            _cancelKeyPadButton.Keys = Keys.Cancel;
            // The 00 key gets D0, a different key code from the 0 key's NumPad0, so the two keys
            // stay distinguishable.
            _hundredsKeyPadButton.Keys = Keys.D0;
            _enterKeyPadButton.Keys = Keys.Enter;
            _backKeyPadButton.Keys = Keys.Back;
            // The key labelled CLEAR carries Delete, and the cancel key carries Keys.Cancel.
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
        /// Write-only, and it reaches only direct children that are GlassButton instances; other
        /// children are skipped.
        /// </summary>
        public bool ShowMouseOverEffects
        {
            set
            {
                foreach (Control c in Controls)
                {
                    if (c is DalveRio.Pos.Terminal.UI.Buttons.GlassButton)
                    (c as DalveRio.Pos.Terminal.UI.Buttons.GlassButton).ShowMouseOverEffects = value;
                }
            }
        }
        #region Properties

        #region BorderColor


        /// <summary>
        /// Transparent means no border, and OnPaint returns before drawing while this value holds.
        /// </summary>
        private Color _borderColor = Color.Transparent;
        public Color BorderColor
        {
            set
            {
                _borderColor = value;
                // Requests a repaint so the new colour shows at once.
                Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// Replaces the CANCEL label set in InitializeComponent and leaves the key's Keys value
        /// unchanged.
        /// </summary>
        public string CancelText
        {
            set { _cancelKeyPadButton.Text = value; }
        }

        public string EnterText
        {
            set { _enterKeyPadButton.Text = value; }
        }

        public string ClearText
        {
            set { _clearKeyPadButton.Text = value; }
        }
        #endregion

        #region Events

        #region KeyboardClick

        /// <summary>
        /// Raised for each KeyDown that reaches the shared handler, with the original sender and
        /// arguments.
        /// </summary>
        public event KeyEventHandler KeyClick;

        /// <summary>
        /// Wired to the KeyDown of all 44 buttons and of this control, so sender is whichever of
        /// them received the key.
        /// </summary>
        private void POSKeyboard1Control_KeyDown(object sender, KeyEventArgs e)
        {
            // With no subscriber, the key press is dropped.
            if (null != KeyClick)
            {
                KeyClick(sender, e);
            }
        }
        #endregion

        #region OnPaint


        /// <summary>
        /// Paints the control and draws the border when a border color is set.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // The base paint runs first so that the border is drawn over it rather than erased
                // by it.
                base.OnPaint(e);

                if (_borderColor == Color.Transparent) return;

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                Rectangle rect = ClientRectangle;
                // Shrinking by one keeps the right and bottom strokes inside the client area. At
                // 800 by 225, the outline runs from 0,0 to 799,224, which is the last visible
                // pixel on each axis.
                rect.Width -= 1;
                rect.Height -= 1;

                using (RoundedRectangle path = new RoundedRectangle())
                {
                    path.Rectangle = rect;
                    // A zero radius gives square corners.
                    path.CornerRadius = 0;

                    using (Pen p = new Pen(_borderColor))
                    {
                        e.Graphics.DrawPath(p, path.GraphicsPath);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #endregion

        #region Disposing


        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from a finaliser.
            if (disposing)
            {
                // The field starts as null, so the check avoids a NullReferenceException here.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer Code


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates every button, sets its style, size, position and label, and wires its KeyDown.
        /// Keys are 55 by 55 on a 56-pixel pitch, so the row tops fall at 1, 57, 113 and 169.
        /// SuspendLayout and ResumeLayout wrap the setup so that layout is not recomputed for each
        /// added control.
        /// </summary>
        private void InitializeComponent()
        {
            this._pKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._kKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._commaKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._spaceKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._qKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._wKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._eKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._rKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._tKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._yKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._uKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._iKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._oKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._aKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._sKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._dKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._lKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._fKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._gKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._hKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._jKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._hyphenKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._mKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._nKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._bKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._vKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._cKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._xKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._zKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._sevenKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._eightKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._nineKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._clearKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._backKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._sixKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._fiveKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._fourKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._threeKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._twoKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._oneKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._enterKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._hundredsKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._zeroKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._cancelKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.SuspendLayout();
            // 
            // _pKeyPadButton
            // 
            this._pKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._pKeyPadButton.BottomLeftCornerRadius = 1F;
            this._pKeyPadButton.BottomRightCornerRadius = 1F;
            this._pKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._pKeyPadButton.FlatAppearance.BorderSize = 0;
            this._pKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._pKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._pKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._pKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96557F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._pKeyPadButton.GlassAlpha = 50;
            this._pKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._pKeyPadButton.HighlightAlpha = 150;
            this._pKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._pKeyPadButton.Location = new System.Drawing.Point(505, 1);
            this._pKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._pKeyPadButton.Name = "_pKeyPadButton";
            this._pKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._pKeyPadButton.TabIndex = 8;
            this._pKeyPadButton.Text = "P";
            this._pKeyPadButton.TopLeftCornerRadius = 1F;
            this._pKeyPadButton.TopRightCornerRadius = 1F;
            this._pKeyPadButton.UseVisualStyleBackColor = false;
            this._pKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _kKeyPadButton
            // 
            this._kKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._kKeyPadButton.BottomLeftCornerRadius = 1F;
            this._kKeyPadButton.BottomRightCornerRadius = 1F;
            this._kKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._kKeyPadButton.FlatAppearance.BorderSize = 0;
            this._kKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._kKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._kKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._kKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96557F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._kKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._kKeyPadButton.GlassAlpha = 50;
            this._kKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._kKeyPadButton.HighlightAlpha = 150;
            this._kKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._kKeyPadButton.Location = new System.Drawing.Point(422, 57);
            this._kKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._kKeyPadButton.Name = "_kKeyPadButton";
            this._kKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._kKeyPadButton.TabIndex = 5;
            this._kKeyPadButton.Text = "K";
            this._kKeyPadButton.TopLeftCornerRadius = 1F;
            this._kKeyPadButton.TopRightCornerRadius = 1F;
            this._kKeyPadButton.UseVisualStyleBackColor = false;
            this._kKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _commaKeyPadButton
            // 
            this._commaKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._commaKeyPadButton.BottomLeftCornerRadius = 1F;
            this._commaKeyPadButton.BottomRightCornerRadius = 1F;
            this._commaKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._commaKeyPadButton.FlatAppearance.BorderSize = 0;
            this._commaKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._commaKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._commaKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._commaKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96557F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._commaKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._commaKeyPadButton.GlassAlpha = 50;
            this._commaKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._commaKeyPadButton.HighlightAlpha = 150;
            this._commaKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._commaKeyPadButton.Location = new System.Drawing.Point(436, 113);
            this._commaKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._commaKeyPadButton.Name = "_commaKeyPadButton";
            this._commaKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._commaKeyPadButton.TabIndex = 2;
            this._commaKeyPadButton.Text = ",";
            this._commaKeyPadButton.TopLeftCornerRadius = 1F;
            this._commaKeyPadButton.TopRightCornerRadius = 1F;
            this._commaKeyPadButton.UseVisualStyleBackColor = false;
            this._commaKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _spaceKeyPadButton
            // 
            this._spaceKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._spaceKeyPadButton.BottomLeftCornerRadius = 1F;
            this._spaceKeyPadButton.BottomRightCornerRadius = 1F;
            this._spaceKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._spaceKeyPadButton.FlatAppearance.BorderSize = 0;
            this._spaceKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._spaceKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._spaceKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._spaceKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._spaceKeyPadButton.GlassAlpha = 50;
            this._spaceKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._spaceKeyPadButton.HighlightAlpha = 150;
            this._spaceKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._spaceKeyPadButton.Location = new System.Drawing.Point(70, 169);
            this._spaceKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._spaceKeyPadButton.Name = "_spaceKeyPadButton";
            this._spaceKeyPadButton.Size = new System.Drawing.Size(425, 55);
            this._spaceKeyPadButton.TabIndex = 1;
            this._spaceKeyPadButton.TopLeftCornerRadius = 1F;
            this._spaceKeyPadButton.TopRightCornerRadius = 1F;
            this._spaceKeyPadButton.UseVisualStyleBackColor = false;
            this._spaceKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _qKeyPadButton
            // 
            this._qKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._qKeyPadButton.BottomLeftCornerRadius = 1F;
            this._qKeyPadButton.BottomRightCornerRadius = 1F;
            this._qKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._qKeyPadButton.FlatAppearance.BorderSize = 0;
            this._qKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._qKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._qKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._qKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._qKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._qKeyPadButton.GlassAlpha = 50;
            this._qKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._qKeyPadButton.HighlightAlpha = 150;
            this._qKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._qKeyPadButton.Location = new System.Drawing.Point(1, 1);
            this._qKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._qKeyPadButton.Name = "_qKeyPadButton";
            this._qKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._qKeyPadButton.TabIndex = 15;
            this._qKeyPadButton.Text = "Q";
            this._qKeyPadButton.TopLeftCornerRadius = 1F;
            this._qKeyPadButton.TopRightCornerRadius = 1F;
            this._qKeyPadButton.UseVisualStyleBackColor = false;
            this._qKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _wKeyPadButton
            // 
            this._wKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._wKeyPadButton.BottomLeftCornerRadius = 1F;
            this._wKeyPadButton.BottomRightCornerRadius = 1F;
            this._wKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._wKeyPadButton.FlatAppearance.BorderSize = 0;
            this._wKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._wKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._wKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._wKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._wKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._wKeyPadButton.GlassAlpha = 50;
            this._wKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._wKeyPadButton.HighlightAlpha = 150;
            this._wKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._wKeyPadButton.Location = new System.Drawing.Point(57, 1);
            this._wKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._wKeyPadButton.Name = "_wKeyPadButton";
            this._wKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._wKeyPadButton.TabIndex = 16;
            this._wKeyPadButton.Text = "W";
            this._wKeyPadButton.TopLeftCornerRadius = 1F;
            this._wKeyPadButton.TopRightCornerRadius = 1F;
            this._wKeyPadButton.UseVisualStyleBackColor = false;
            this._wKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _eKeyPadButton
            // 
            this._eKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._eKeyPadButton.BottomLeftCornerRadius = 1F;
            this._eKeyPadButton.BottomRightCornerRadius = 1F;
            this._eKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._eKeyPadButton.FlatAppearance.BorderSize = 0;
            this._eKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._eKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._eKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._eKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._eKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._eKeyPadButton.GlassAlpha = 50;
            this._eKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._eKeyPadButton.HighlightAlpha = 150;
            this._eKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._eKeyPadButton.Location = new System.Drawing.Point(113, 1);
            this._eKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._eKeyPadButton.Name = "_eKeyPadButton";
            this._eKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._eKeyPadButton.TabIndex = 17;
            this._eKeyPadButton.Text = "E";
            this._eKeyPadButton.TopLeftCornerRadius = 1F;
            this._eKeyPadButton.TopRightCornerRadius = 1F;
            this._eKeyPadButton.UseVisualStyleBackColor = false;
            this._eKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _rKeyPadButton
            // 
            this._rKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._rKeyPadButton.BottomLeftCornerRadius = 1F;
            this._rKeyPadButton.BottomRightCornerRadius = 1F;
            this._rKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._rKeyPadButton.FlatAppearance.BorderSize = 0;
            this._rKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._rKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._rKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._rKeyPadButton.GlassAlpha = 50;
            this._rKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._rKeyPadButton.HighlightAlpha = 150;
            this._rKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._rKeyPadButton.Location = new System.Drawing.Point(169, 1);
            this._rKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._rKeyPadButton.Name = "_rKeyPadButton";
            this._rKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._rKeyPadButton.TabIndex = 18;
            this._rKeyPadButton.Text = "R";
            this._rKeyPadButton.TopLeftCornerRadius = 1F;
            this._rKeyPadButton.TopRightCornerRadius = 1F;
            this._rKeyPadButton.UseVisualStyleBackColor = false;
            this._rKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _tKeyPadButton
            // 
            this._tKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._tKeyPadButton.BottomLeftCornerRadius = 1F;
            this._tKeyPadButton.BottomRightCornerRadius = 1F;
            this._tKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._tKeyPadButton.FlatAppearance.BorderSize = 0;
            this._tKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._tKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._tKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._tKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._tKeyPadButton.GlassAlpha = 50;
            this._tKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._tKeyPadButton.HighlightAlpha = 150;
            this._tKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._tKeyPadButton.Location = new System.Drawing.Point(225, 1);
            this._tKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._tKeyPadButton.Name = "_tKeyPadButton";
            this._tKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._tKeyPadButton.TabIndex = 19;
            this._tKeyPadButton.Text = "T";
            this._tKeyPadButton.TopLeftCornerRadius = 1F;
            this._tKeyPadButton.TopRightCornerRadius = 1F;
            this._tKeyPadButton.UseVisualStyleBackColor = false;
            this._tKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _yKeyPadButton
            // 
            this._yKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._yKeyPadButton.BottomLeftCornerRadius = 1F;
            this._yKeyPadButton.BottomRightCornerRadius = 1F;
            this._yKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._yKeyPadButton.FlatAppearance.BorderSize = 0;
            this._yKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._yKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._yKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._yKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._yKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._yKeyPadButton.GlassAlpha = 50;
            this._yKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._yKeyPadButton.HighlightAlpha = 150;
            this._yKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._yKeyPadButton.Location = new System.Drawing.Point(281, 1);
            this._yKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._yKeyPadButton.Name = "_yKeyPadButton";
            this._yKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._yKeyPadButton.TabIndex = 20;
            this._yKeyPadButton.Text = "Y";
            this._yKeyPadButton.TopLeftCornerRadius = 1F;
            this._yKeyPadButton.TopRightCornerRadius = 1F;
            this._yKeyPadButton.UseVisualStyleBackColor = false;
            this._yKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _uKeyPadButton
            // 
            this._uKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._uKeyPadButton.BottomLeftCornerRadius = 1F;
            this._uKeyPadButton.BottomRightCornerRadius = 1F;
            this._uKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._uKeyPadButton.FlatAppearance.BorderSize = 0;
            this._uKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._uKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._uKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._uKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._uKeyPadButton.GlassAlpha = 50;
            this._uKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._uKeyPadButton.HighlightAlpha = 150;
            this._uKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._uKeyPadButton.Location = new System.Drawing.Point(337, 1);
            this._uKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._uKeyPadButton.Name = "_uKeyPadButton";
            this._uKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._uKeyPadButton.TabIndex = 21;
            this._uKeyPadButton.Text = "U";
            this._uKeyPadButton.TopLeftCornerRadius = 1F;
            this._uKeyPadButton.TopRightCornerRadius = 1F;
            this._uKeyPadButton.UseVisualStyleBackColor = false;
            this._uKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _iKeyPadButton
            // 
            this._iKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._iKeyPadButton.BottomLeftCornerRadius = 1F;
            this._iKeyPadButton.BottomRightCornerRadius = 1F;
            this._iKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._iKeyPadButton.FlatAppearance.BorderSize = 0;
            this._iKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._iKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._iKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._iKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._iKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._iKeyPadButton.GlassAlpha = 50;
            this._iKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._iKeyPadButton.HighlightAlpha = 150;
            this._iKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._iKeyPadButton.Location = new System.Drawing.Point(393, 1);
            this._iKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._iKeyPadButton.Name = "_iKeyPadButton";
            this._iKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._iKeyPadButton.TabIndex = 22;
            this._iKeyPadButton.Text = "I";
            this._iKeyPadButton.TopLeftCornerRadius = 1F;
            this._iKeyPadButton.TopRightCornerRadius = 1F;
            this._iKeyPadButton.UseVisualStyleBackColor = false;
            this._iKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _oKeyPadButton
            // 
            this._oKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._oKeyPadButton.BottomLeftCornerRadius = 1F;
            this._oKeyPadButton.BottomRightCornerRadius = 1F;
            this._oKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._oKeyPadButton.FlatAppearance.BorderSize = 0;
            this._oKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._oKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._oKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._oKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._oKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._oKeyPadButton.GlassAlpha = 50;
            this._oKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._oKeyPadButton.HighlightAlpha = 150;
            this._oKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._oKeyPadButton.Location = new System.Drawing.Point(449, 1);
            this._oKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._oKeyPadButton.Name = "_oKeyPadButton";
            this._oKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._oKeyPadButton.TabIndex = 23;
            this._oKeyPadButton.Text = "O";
            this._oKeyPadButton.TopLeftCornerRadius = 1F;
            this._oKeyPadButton.TopRightCornerRadius = 1F;
            this._oKeyPadButton.UseVisualStyleBackColor = false;
            this._oKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _aKeyPadButton
            // 
            this._aKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._aKeyPadButton.BottomLeftCornerRadius = 1F;
            this._aKeyPadButton.BottomRightCornerRadius = 1F;
            this._aKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._aKeyPadButton.FlatAppearance.BorderSize = 0;
            this._aKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._aKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._aKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._aKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._aKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._aKeyPadButton.GlassAlpha = 50;
            this._aKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._aKeyPadButton.HighlightAlpha = 150;
            this._aKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._aKeyPadButton.Location = new System.Drawing.Point(30, 57);
            this._aKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._aKeyPadButton.Name = "_aKeyPadButton";
            this._aKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._aKeyPadButton.TabIndex = 24;
            this._aKeyPadButton.Text = "A";
            this._aKeyPadButton.TopLeftCornerRadius = 1F;
            this._aKeyPadButton.TopRightCornerRadius = 1F;
            this._aKeyPadButton.UseVisualStyleBackColor = false;
            this._aKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _sKeyPadButton
            // 
            this._sKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sKeyPadButton.BottomLeftCornerRadius = 1F;
            this._sKeyPadButton.BottomRightCornerRadius = 1F;
            this._sKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._sKeyPadButton.FlatAppearance.BorderSize = 0;
            this._sKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._sKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._sKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._sKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._sKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._sKeyPadButton.GlassAlpha = 50;
            this._sKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sKeyPadButton.HighlightAlpha = 150;
            this._sKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._sKeyPadButton.Location = new System.Drawing.Point(86, 57);
            this._sKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._sKeyPadButton.Name = "_sKeyPadButton";
            this._sKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._sKeyPadButton.TabIndex = 25;
            this._sKeyPadButton.Text = "S";
            this._sKeyPadButton.TopLeftCornerRadius = 1F;
            this._sKeyPadButton.TopRightCornerRadius = 1F;
            this._sKeyPadButton.UseVisualStyleBackColor = false;
            this._sKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _dKeyPadButton
            // 
            this._dKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._dKeyPadButton.BottomLeftCornerRadius = 1F;
            this._dKeyPadButton.BottomRightCornerRadius = 1F;
            this._dKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._dKeyPadButton.FlatAppearance.BorderSize = 0;
            this._dKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._dKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._dKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._dKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._dKeyPadButton.GlassAlpha = 50;
            this._dKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._dKeyPadButton.HighlightAlpha = 150;
            this._dKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._dKeyPadButton.Location = new System.Drawing.Point(142, 57);
            this._dKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._dKeyPadButton.Name = "_dKeyPadButton";
            this._dKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._dKeyPadButton.TabIndex = 26;
            this._dKeyPadButton.Text = "D";
            this._dKeyPadButton.TopLeftCornerRadius = 1F;
            this._dKeyPadButton.TopRightCornerRadius = 1F;
            this._dKeyPadButton.UseVisualStyleBackColor = false;
            this._dKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _lKeyPadButton
            // 
            this._lKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._lKeyPadButton.BottomLeftCornerRadius = 1F;
            this._lKeyPadButton.BottomRightCornerRadius = 1F;
            this._lKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._lKeyPadButton.FlatAppearance.BorderSize = 0;
            this._lKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._lKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._lKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._lKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._lKeyPadButton.GlassAlpha = 50;
            this._lKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._lKeyPadButton.HighlightAlpha = 150;
            this._lKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._lKeyPadButton.Location = new System.Drawing.Point(478, 57);
            this._lKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._lKeyPadButton.Name = "_lKeyPadButton";
            this._lKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._lKeyPadButton.TabIndex = 27;
            this._lKeyPadButton.Text = "L";
            this._lKeyPadButton.TopLeftCornerRadius = 1F;
            this._lKeyPadButton.TopRightCornerRadius = 1F;
            this._lKeyPadButton.UseVisualStyleBackColor = false;
            this._lKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _fKeyPadButton
            // 
            this._fKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fKeyPadButton.BottomLeftCornerRadius = 1F;
            this._fKeyPadButton.BottomRightCornerRadius = 1F;
            this._fKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._fKeyPadButton.FlatAppearance.BorderSize = 0;
            this._fKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._fKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._fKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._fKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._fKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._fKeyPadButton.GlassAlpha = 50;
            this._fKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fKeyPadButton.HighlightAlpha = 150;
            this._fKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._fKeyPadButton.Location = new System.Drawing.Point(198, 57);
            this._fKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._fKeyPadButton.Name = "_fKeyPadButton";
            this._fKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._fKeyPadButton.TabIndex = 28;
            this._fKeyPadButton.Text = "F";
            this._fKeyPadButton.TopLeftCornerRadius = 1F;
            this._fKeyPadButton.TopRightCornerRadius = 1F;
            this._fKeyPadButton.UseVisualStyleBackColor = false;
            this._fKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _gKeyPadButton
            // 
            this._gKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._gKeyPadButton.BottomLeftCornerRadius = 1F;
            this._gKeyPadButton.BottomRightCornerRadius = 1F;
            this._gKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._gKeyPadButton.FlatAppearance.BorderSize = 0;
            this._gKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._gKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._gKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._gKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._gKeyPadButton.GlassAlpha = 50;
            this._gKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._gKeyPadButton.HighlightAlpha = 150;
            this._gKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._gKeyPadButton.Location = new System.Drawing.Point(254, 57);
            this._gKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._gKeyPadButton.Name = "_gKeyPadButton";
            this._gKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._gKeyPadButton.TabIndex = 29;
            this._gKeyPadButton.Text = "G";
            this._gKeyPadButton.TopLeftCornerRadius = 1F;
            this._gKeyPadButton.TopRightCornerRadius = 1F;
            this._gKeyPadButton.UseVisualStyleBackColor = false;
            this._gKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _hKeyPadButton
            // 
            this._hKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hKeyPadButton.BottomLeftCornerRadius = 1F;
            this._hKeyPadButton.BottomRightCornerRadius = 1F;
            this._hKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._hKeyPadButton.FlatAppearance.BorderSize = 0;
            this._hKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._hKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._hKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._hKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._hKeyPadButton.GlassAlpha = 50;
            this._hKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hKeyPadButton.HighlightAlpha = 150;
            this._hKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._hKeyPadButton.Location = new System.Drawing.Point(310, 57);
            this._hKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._hKeyPadButton.Name = "_hKeyPadButton";
            this._hKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._hKeyPadButton.TabIndex = 30;
            this._hKeyPadButton.Text = "H";
            this._hKeyPadButton.TopLeftCornerRadius = 1F;
            this._hKeyPadButton.TopRightCornerRadius = 1F;
            this._hKeyPadButton.UseVisualStyleBackColor = false;
            this._hKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _jKeyPadButton
            // 
            this._jKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._jKeyPadButton.BottomLeftCornerRadius = 1F;
            this._jKeyPadButton.BottomRightCornerRadius = 1F;
            this._jKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._jKeyPadButton.FlatAppearance.BorderSize = 0;
            this._jKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._jKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._jKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._jKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._jKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._jKeyPadButton.GlassAlpha = 50;
            this._jKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._jKeyPadButton.HighlightAlpha = 150;
            this._jKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._jKeyPadButton.Location = new System.Drawing.Point(366, 57);
            this._jKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._jKeyPadButton.Name = "_jKeyPadButton";
            this._jKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._jKeyPadButton.TabIndex = 31;
            this._jKeyPadButton.Text = "J";
            this._jKeyPadButton.TopLeftCornerRadius = 1F;
            this._jKeyPadButton.TopRightCornerRadius = 1F;
            this._jKeyPadButton.UseVisualStyleBackColor = false;
            this._jKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _hyphenKeyPadButton
            // 
            this._hyphenKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hyphenKeyPadButton.BottomLeftCornerRadius = 1F;
            this._hyphenKeyPadButton.BottomRightCornerRadius = 1F;
            this._hyphenKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._hyphenKeyPadButton.FlatAppearance.BorderSize = 0;
            this._hyphenKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._hyphenKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._hyphenKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hyphenKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._hyphenKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._hyphenKeyPadButton.GlassAlpha = 50;
            this._hyphenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hyphenKeyPadButton.HighlightAlpha = 150;
            this._hyphenKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._hyphenKeyPadButton.Location = new System.Drawing.Point(492, 113);
            this._hyphenKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._hyphenKeyPadButton.Name = "_hyphenKeyPadButton";
            this._hyphenKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._hyphenKeyPadButton.TabIndex = 32;
            this._hyphenKeyPadButton.Text = "-";
            this._hyphenKeyPadButton.TopLeftCornerRadius = 1F;
            this._hyphenKeyPadButton.TopRightCornerRadius = 1F;
            this._hyphenKeyPadButton.UseVisualStyleBackColor = false;
            this._hyphenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _mKeyPadButton
            // 
            this._mKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._mKeyPadButton.BottomLeftCornerRadius = 1F;
            this._mKeyPadButton.BottomRightCornerRadius = 1F;
            this._mKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._mKeyPadButton.FlatAppearance.BorderSize = 0;
            this._mKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._mKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._mKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._mKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._mKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._mKeyPadButton.GlassAlpha = 50;
            this._mKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._mKeyPadButton.HighlightAlpha = 150;
            this._mKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._mKeyPadButton.Location = new System.Drawing.Point(380, 113);
            this._mKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._mKeyPadButton.Name = "_mKeyPadButton";
            this._mKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._mKeyPadButton.TabIndex = 33;
            this._mKeyPadButton.Text = "M";
            this._mKeyPadButton.TopLeftCornerRadius = 1F;
            this._mKeyPadButton.TopRightCornerRadius = 1F;
            this._mKeyPadButton.UseVisualStyleBackColor = false;
            this._mKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _nKeyPadButton
            // 
            this._nKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._nKeyPadButton.BottomLeftCornerRadius = 1F;
            this._nKeyPadButton.BottomRightCornerRadius = 1F;
            this._nKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._nKeyPadButton.FlatAppearance.BorderSize = 0;
            this._nKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._nKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._nKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._nKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._nKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._nKeyPadButton.GlassAlpha = 50;
            this._nKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._nKeyPadButton.HighlightAlpha = 150;
            this._nKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._nKeyPadButton.Location = new System.Drawing.Point(324, 113);
            this._nKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._nKeyPadButton.Name = "_nKeyPadButton";
            this._nKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._nKeyPadButton.TabIndex = 34;
            this._nKeyPadButton.Text = "N";
            this._nKeyPadButton.TopLeftCornerRadius = 1F;
            this._nKeyPadButton.TopRightCornerRadius = 1F;
            this._nKeyPadButton.UseVisualStyleBackColor = false;
            this._nKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _bKeyPadButton
            // 
            this._bKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._bKeyPadButton.BottomLeftCornerRadius = 1F;
            this._bKeyPadButton.BottomRightCornerRadius = 1F;
            this._bKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._bKeyPadButton.FlatAppearance.BorderSize = 0;
            this._bKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._bKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._bKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._bKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._bKeyPadButton.GlassAlpha = 50;
            this._bKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._bKeyPadButton.HighlightAlpha = 150;
            this._bKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._bKeyPadButton.Location = new System.Drawing.Point(268, 113);
            this._bKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._bKeyPadButton.Name = "_bKeyPadButton";
            this._bKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._bKeyPadButton.TabIndex = 35;
            this._bKeyPadButton.Text = "B";
            this._bKeyPadButton.TopLeftCornerRadius = 1F;
            this._bKeyPadButton.TopRightCornerRadius = 1F;
            this._bKeyPadButton.UseVisualStyleBackColor = false;
            this._bKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _vKeyPadButton
            // 
            this._vKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._vKeyPadButton.BottomLeftCornerRadius = 1F;
            this._vKeyPadButton.BottomRightCornerRadius = 1F;
            this._vKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._vKeyPadButton.FlatAppearance.BorderSize = 0;
            this._vKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._vKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._vKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._vKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._vKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._vKeyPadButton.GlassAlpha = 50;
            this._vKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._vKeyPadButton.HighlightAlpha = 150;
            this._vKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._vKeyPadButton.Location = new System.Drawing.Point(212, 113);
            this._vKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._vKeyPadButton.Name = "_vKeyPadButton";
            this._vKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._vKeyPadButton.TabIndex = 36;
            this._vKeyPadButton.Text = "V";
            this._vKeyPadButton.TopLeftCornerRadius = 1F;
            this._vKeyPadButton.TopRightCornerRadius = 1F;
            this._vKeyPadButton.UseVisualStyleBackColor = false;
            this._vKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _cKeyPadButton
            // 
            this._cKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cKeyPadButton.BottomLeftCornerRadius = 1F;
            this._cKeyPadButton.BottomRightCornerRadius = 1F;
            this._cKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._cKeyPadButton.FlatAppearance.BorderSize = 0;
            this._cKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._cKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._cKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._cKeyPadButton.GlassAlpha = 50;
            this._cKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cKeyPadButton.HighlightAlpha = 150;
            this._cKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._cKeyPadButton.Location = new System.Drawing.Point(156, 113);
            this._cKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._cKeyPadButton.Name = "_cKeyPadButton";
            this._cKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._cKeyPadButton.TabIndex = 37;
            this._cKeyPadButton.Text = "C";
            this._cKeyPadButton.TopLeftCornerRadius = 1F;
            this._cKeyPadButton.TopRightCornerRadius = 1F;
            this._cKeyPadButton.UseVisualStyleBackColor = false;
            this._cKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _xKeyPadButton
            // 
            this._xKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._xKeyPadButton.BottomLeftCornerRadius = 1F;
            this._xKeyPadButton.BottomRightCornerRadius = 1F;
            this._xKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._xKeyPadButton.FlatAppearance.BorderSize = 0;
            this._xKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._xKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._xKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._xKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._xKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._xKeyPadButton.GlassAlpha = 50;
            this._xKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._xKeyPadButton.HighlightAlpha = 150;
            this._xKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._xKeyPadButton.Location = new System.Drawing.Point(100, 113);
            this._xKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._xKeyPadButton.Name = "_xKeyPadButton";
            this._xKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._xKeyPadButton.TabIndex = 38;
            this._xKeyPadButton.Text = "X";
            this._xKeyPadButton.TopLeftCornerRadius = 1F;
            this._xKeyPadButton.TopRightCornerRadius = 1F;
            this._xKeyPadButton.UseVisualStyleBackColor = false;
            this._xKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _zKeyPadButton
            // 
            this._zKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._zKeyPadButton.BottomLeftCornerRadius = 1F;
            this._zKeyPadButton.BottomRightCornerRadius = 1F;
            this._zKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._zKeyPadButton.FlatAppearance.BorderSize = 0;
            this._zKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._zKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._zKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._zKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._zKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._zKeyPadButton.GlassAlpha = 50;
            this._zKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._zKeyPadButton.HighlightAlpha = 150;
            this._zKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._zKeyPadButton.Location = new System.Drawing.Point(44, 113);
            this._zKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._zKeyPadButton.Name = "_zKeyPadButton";
            this._zKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._zKeyPadButton.TabIndex = 39;
            this._zKeyPadButton.Text = "Z";
            this._zKeyPadButton.TopLeftCornerRadius = 1F;
            this._zKeyPadButton.TopRightCornerRadius = 1F;
            this._zKeyPadButton.UseVisualStyleBackColor = false;
            this._zKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _sevenKeyPadButton
            // 
            this._sevenKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sevenKeyPadButton.BottomLeftCornerRadius = 1F;
            this._sevenKeyPadButton.BottomRightCornerRadius = 1F;
            this._sevenKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._sevenKeyPadButton.FlatAppearance.BorderSize = 0;
            this._sevenKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._sevenKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._sevenKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._sevenKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._sevenKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._sevenKeyPadButton.GlassAlpha = 50;
            this._sevenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sevenKeyPadButton.HighlightAlpha = 150;
            this._sevenKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._sevenKeyPadButton.Location = new System.Drawing.Point(571, 1);
            this._sevenKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._sevenKeyPadButton.Name = "_sevenKeyPadButton";
            this._sevenKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._sevenKeyPadButton.TabIndex = 40;
            this._sevenKeyPadButton.Text = "7";
            this._sevenKeyPadButton.TopLeftCornerRadius = 1F;
            this._sevenKeyPadButton.TopRightCornerRadius = 1F;
            this._sevenKeyPadButton.UseVisualStyleBackColor = false;
            this._sevenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _eightKeyPadButton
            // 
            this._eightKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._eightKeyPadButton.BottomLeftCornerRadius = 1F;
            this._eightKeyPadButton.BottomRightCornerRadius = 1F;
            this._eightKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._eightKeyPadButton.FlatAppearance.BorderSize = 0;
            this._eightKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._eightKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._eightKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._eightKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._eightKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._eightKeyPadButton.GlassAlpha = 50;
            this._eightKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._eightKeyPadButton.HighlightAlpha = 150;
            this._eightKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._eightKeyPadButton.Location = new System.Drawing.Point(627, 1);
            this._eightKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._eightKeyPadButton.Name = "_eightKeyPadButton";
            this._eightKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._eightKeyPadButton.TabIndex = 41;
            this._eightKeyPadButton.Text = "8";
            this._eightKeyPadButton.TopLeftCornerRadius = 1F;
            this._eightKeyPadButton.TopRightCornerRadius = 1F;
            this._eightKeyPadButton.UseVisualStyleBackColor = false;
            this._eightKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _nineKeyPadButton
            // 
            this._nineKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._nineKeyPadButton.BottomLeftCornerRadius = 1F;
            this._nineKeyPadButton.BottomRightCornerRadius = 1F;
            this._nineKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._nineKeyPadButton.FlatAppearance.BorderSize = 0;
            this._nineKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._nineKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._nineKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._nineKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96425F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._nineKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._nineKeyPadButton.GlassAlpha = 50;
            this._nineKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._nineKeyPadButton.HighlightAlpha = 150;
            this._nineKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._nineKeyPadButton.Location = new System.Drawing.Point(683, 1);
            this._nineKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._nineKeyPadButton.Name = "_nineKeyPadButton";
            this._nineKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._nineKeyPadButton.TabIndex = 42;
            this._nineKeyPadButton.Text = "9";
            this._nineKeyPadButton.TopLeftCornerRadius = 1F;
            this._nineKeyPadButton.TopRightCornerRadius = 1F;
            this._nineKeyPadButton.UseVisualStyleBackColor = false;
            this._nineKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _clearKeyPadButton
            // 
            this._clearKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._clearKeyPadButton.BottomLeftCornerRadius = 1F;
            this._clearKeyPadButton.BottomRightCornerRadius = 1F;
            this._clearKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._clearKeyPadButton.FlatAppearance.BorderSize = 0;
            this._clearKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._clearKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._clearKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._clearKeyPadButton.Font = new System.Drawing.Font("Arial", 11.59424F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._clearKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._clearKeyPadButton.GlassAlpha = 50;
            this._clearKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._clearKeyPadButton.HighlightAlpha = 150;
            this._clearKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._clearKeyPadButton.Location = new System.Drawing.Point(739, 1);
            this._clearKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._clearKeyPadButton.Name = "_clearKeyPadButton";
            this._clearKeyPadButton.Size = new System.Drawing.Size(60, 55);
            this._clearKeyPadButton.TabIndex = 43;
            this._clearKeyPadButton.Text = "CLEAR";
            this._clearKeyPadButton.TopLeftCornerRadius = 1F;
            this._clearKeyPadButton.TopRightCornerRadius = 1F;
            this._clearKeyPadButton.UseVisualStyleBackColor = false;
            this._clearKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _backKeyPadButton
            // 
            this._backKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._backKeyPadButton.BottomLeftCornerRadius = 1F;
            this._backKeyPadButton.BottomRightCornerRadius = 1F;
            this._backKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._backKeyPadButton.FlatAppearance.BorderSize = 0;
            this._backKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._backKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._backKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._backKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._backKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._backKeyPadButton.GlassAlpha = 50;
            this._backKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._backKeyPadButton.HighlightAlpha = 150;
            this._backKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._backKeyPadButton.Location = new System.Drawing.Point(739, 57);
            this._backKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._backKeyPadButton.Name = "_backKeyPadButton";
            this._backKeyPadButton.Size = new System.Drawing.Size(60, 55);
            this._backKeyPadButton.TabIndex = 47;
            this._backKeyPadButton.Text = "<<";
            this._backKeyPadButton.TopLeftCornerRadius = 1F;
            this._backKeyPadButton.TopRightCornerRadius = 1F;
            this._backKeyPadButton.UseVisualStyleBackColor = false;
            this._backKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _sixKeyPadButton
            // 
            this._sixKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sixKeyPadButton.BottomLeftCornerRadius = 1F;
            this._sixKeyPadButton.BottomRightCornerRadius = 1F;
            this._sixKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._sixKeyPadButton.FlatAppearance.BorderSize = 0;
            this._sixKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._sixKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._sixKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._sixKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._sixKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._sixKeyPadButton.GlassAlpha = 50;
            this._sixKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sixKeyPadButton.HighlightAlpha = 150;
            this._sixKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._sixKeyPadButton.Location = new System.Drawing.Point(683, 57);
            this._sixKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._sixKeyPadButton.Name = "_sixKeyPadButton";
            this._sixKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._sixKeyPadButton.TabIndex = 46;
            this._sixKeyPadButton.Text = "6";
            this._sixKeyPadButton.TopLeftCornerRadius = 1F;
            this._sixKeyPadButton.TopRightCornerRadius = 1F;
            this._sixKeyPadButton.UseVisualStyleBackColor = false;
            this._sixKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _fiveKeyPadButton
            // 
            this._fiveKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fiveKeyPadButton.BottomLeftCornerRadius = 1F;
            this._fiveKeyPadButton.BottomRightCornerRadius = 1F;
            this._fiveKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._fiveKeyPadButton.FlatAppearance.BorderSize = 0;
            this._fiveKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._fiveKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._fiveKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._fiveKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._fiveKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._fiveKeyPadButton.GlassAlpha = 50;
            this._fiveKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fiveKeyPadButton.HighlightAlpha = 150;
            this._fiveKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._fiveKeyPadButton.Location = new System.Drawing.Point(627, 57);
            this._fiveKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._fiveKeyPadButton.Name = "_fiveKeyPadButton";
            this._fiveKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._fiveKeyPadButton.TabIndex = 45;
            this._fiveKeyPadButton.Text = "5";
            this._fiveKeyPadButton.TopLeftCornerRadius = 1F;
            this._fiveKeyPadButton.TopRightCornerRadius = 1F;
            this._fiveKeyPadButton.UseVisualStyleBackColor = false;
            this._fiveKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _fourKeyPadButton
            // 
            this._fourKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fourKeyPadButton.BottomLeftCornerRadius = 1F;
            this._fourKeyPadButton.BottomRightCornerRadius = 1F;
            this._fourKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._fourKeyPadButton.FlatAppearance.BorderSize = 0;
            this._fourKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._fourKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._fourKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._fourKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._fourKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._fourKeyPadButton.GlassAlpha = 50;
            this._fourKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fourKeyPadButton.HighlightAlpha = 150;
            this._fourKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._fourKeyPadButton.Location = new System.Drawing.Point(571, 57);
            this._fourKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._fourKeyPadButton.Name = "_fourKeyPadButton";
            this._fourKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._fourKeyPadButton.TabIndex = 44;
            this._fourKeyPadButton.Text = "4";
            this._fourKeyPadButton.TopLeftCornerRadius = 1F;
            this._fourKeyPadButton.TopRightCornerRadius = 1F;
            this._fourKeyPadButton.UseVisualStyleBackColor = false;
            this._fourKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _threeKeyPadButton
            // 
            this._threeKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._threeKeyPadButton.BottomLeftCornerRadius = 1F;
            this._threeKeyPadButton.BottomRightCornerRadius = 1F;
            this._threeKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._threeKeyPadButton.FlatAppearance.BorderSize = 0;
            this._threeKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._threeKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._threeKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._threeKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._threeKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._threeKeyPadButton.GlassAlpha = 50;
            this._threeKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._threeKeyPadButton.HighlightAlpha = 150;
            this._threeKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._threeKeyPadButton.Location = new System.Drawing.Point(683, 113);
            this._threeKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._threeKeyPadButton.Name = "_threeKeyPadButton";
            this._threeKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._threeKeyPadButton.TabIndex = 50;
            this._threeKeyPadButton.Text = "3";
            this._threeKeyPadButton.TopLeftCornerRadius = 1F;
            this._threeKeyPadButton.TopRightCornerRadius = 1F;
            this._threeKeyPadButton.UseVisualStyleBackColor = false;
            this._threeKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _twoKeyPadButton
            // 
            this._twoKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._twoKeyPadButton.BottomLeftCornerRadius = 1F;
            this._twoKeyPadButton.BottomRightCornerRadius = 1F;
            this._twoKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._twoKeyPadButton.FlatAppearance.BorderSize = 0;
            this._twoKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._twoKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._twoKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._twoKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._twoKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._twoKeyPadButton.GlassAlpha = 50;
            this._twoKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._twoKeyPadButton.HighlightAlpha = 150;
            this._twoKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._twoKeyPadButton.Location = new System.Drawing.Point(627, 113);
            this._twoKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._twoKeyPadButton.Name = "_twoKeyPadButton";
            this._twoKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._twoKeyPadButton.TabIndex = 49;
            this._twoKeyPadButton.Text = "2";
            this._twoKeyPadButton.TopLeftCornerRadius = 1F;
            this._twoKeyPadButton.TopRightCornerRadius = 1F;
            this._twoKeyPadButton.UseVisualStyleBackColor = false;
            this._twoKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _oneKeyPadButton
            // 
            this._oneKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._oneKeyPadButton.BottomLeftCornerRadius = 1F;
            this._oneKeyPadButton.BottomRightCornerRadius = 1F;
            this._oneKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._oneKeyPadButton.FlatAppearance.BorderSize = 0;
            this._oneKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._oneKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._oneKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._oneKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._oneKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._oneKeyPadButton.GlassAlpha = 50;
            this._oneKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._oneKeyPadButton.HighlightAlpha = 150;
            this._oneKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._oneKeyPadButton.Location = new System.Drawing.Point(571, 113);
            this._oneKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._oneKeyPadButton.Name = "_oneKeyPadButton";
            this._oneKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._oneKeyPadButton.TabIndex = 48;
            this._oneKeyPadButton.Text = "1";
            this._oneKeyPadButton.TopLeftCornerRadius = 1F;
            this._oneKeyPadButton.TopRightCornerRadius = 1F;
            this._oneKeyPadButton.UseVisualStyleBackColor = false;
            this._oneKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _enterKeyPadButton
            // 
            this._enterKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._enterKeyPadButton.BottomLeftCornerRadius = 1F;
            this._enterKeyPadButton.BottomRightCornerRadius = 1F;
            this._enterKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._enterKeyPadButton.FlatAppearance.BorderSize = 0;
            this._enterKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._enterKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._enterKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._enterKeyPadButton.Font = new System.Drawing.Font("Arial", 11.76325F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._enterKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._enterKeyPadButton.GlassAlpha = 50;
            this._enterKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._enterKeyPadButton.HighlightAlpha = 150;
            this._enterKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._enterKeyPadButton.Location = new System.Drawing.Point(739, 113);
            this._enterKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._enterKeyPadButton.Name = "_enterKeyPadButton";
            this._enterKeyPadButton.Size = new System.Drawing.Size(60, 111);
            this._enterKeyPadButton.TabIndex = 55;
            this._enterKeyPadButton.Text = "ENTER";
            this._enterKeyPadButton.TopLeftCornerRadius = 1F;
            this._enterKeyPadButton.TopRightCornerRadius = 1F;
            this._enterKeyPadButton.UseVisualStyleBackColor = false;
            this._enterKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _hundredsKeyPadButton
            // 
            this._hundredsKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hundredsKeyPadButton.BottomLeftCornerRadius = 1F;
            this._hundredsKeyPadButton.BottomRightCornerRadius = 1F;
            this._hundredsKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._hundredsKeyPadButton.FlatAppearance.BorderSize = 0;
            this._hundredsKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._hundredsKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._hundredsKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hundredsKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._hundredsKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._hundredsKeyPadButton.GlassAlpha = 50;
            this._hundredsKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hundredsKeyPadButton.HighlightAlpha = 150;
            this._hundredsKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._hundredsKeyPadButton.Location = new System.Drawing.Point(683, 169);
            this._hundredsKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._hundredsKeyPadButton.Name = "_hundredsKeyPadButton";
            this._hundredsKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._hundredsKeyPadButton.TabIndex = 54;
            this._hundredsKeyPadButton.Text = "00";
            this._hundredsKeyPadButton.TopLeftCornerRadius = 1F;
            this._hundredsKeyPadButton.TopRightCornerRadius = 1F;
            this._hundredsKeyPadButton.UseVisualStyleBackColor = false;
            this._hundredsKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _zeroKeyPadButton
            // 
            this._zeroKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._zeroKeyPadButton.BottomLeftCornerRadius = 1F;
            this._zeroKeyPadButton.BottomRightCornerRadius = 1F;
            this._zeroKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._zeroKeyPadButton.FlatAppearance.BorderSize = 0;
            this._zeroKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._zeroKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._zeroKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._zeroKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._zeroKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._zeroKeyPadButton.GlassAlpha = 50;
            this._zeroKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._zeroKeyPadButton.HighlightAlpha = 150;
            this._zeroKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._zeroKeyPadButton.Location = new System.Drawing.Point(627, 169);
            this._zeroKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._zeroKeyPadButton.Name = "_zeroKeyPadButton";
            this._zeroKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._zeroKeyPadButton.TabIndex = 53;
            this._zeroKeyPadButton.Text = "0";
            this._zeroKeyPadButton.TopLeftCornerRadius = 1F;
            this._zeroKeyPadButton.TopRightCornerRadius = 1F;
            this._zeroKeyPadButton.UseVisualStyleBackColor = false;
            this._zeroKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // _cancelKeyPadButton
            // 
            this._cancelKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cancelKeyPadButton.BottomLeftCornerRadius = 1F;
            this._cancelKeyPadButton.BottomRightCornerRadius = 1F;
            this._cancelKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._cancelKeyPadButton.FlatAppearance.BorderSize = 0;
            this._cancelKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._cancelKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._cancelKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cancelKeyPadButton.Font = new System.Drawing.Font("Arial", 8.920061F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cancelKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._cancelKeyPadButton.GlassAlpha = 50;
            this._cancelKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cancelKeyPadButton.HighlightAlpha = 150;
            this._cancelKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._cancelKeyPadButton.Location = new System.Drawing.Point(571, 169);
            this._cancelKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._cancelKeyPadButton.Name = "_cancelKeyPadButton";
            this._cancelKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this._cancelKeyPadButton.TabIndex = 52;
            this._cancelKeyPadButton.Text = "CANCEL";
            this._cancelKeyPadButton.TopLeftCornerRadius = 1F;
            this._cancelKeyPadButton.TopRightCornerRadius = 1F;
            this._cancelKeyPadButton.UseVisualStyleBackColor = false;
            this._cancelKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            // 
            // POSKeyboard2Control
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._enterKeyPadButton);
            this.Controls.Add(this._hundredsKeyPadButton);
            this.Controls.Add(this._zeroKeyPadButton);
            this.Controls.Add(this._cancelKeyPadButton);
            this.Controls.Add(this._threeKeyPadButton);
            this.Controls.Add(this._twoKeyPadButton);
            this.Controls.Add(this._oneKeyPadButton);
            this.Controls.Add(this._backKeyPadButton);
            this.Controls.Add(this._sixKeyPadButton);
            this.Controls.Add(this._fiveKeyPadButton);
            this.Controls.Add(this._fourKeyPadButton);
            this.Controls.Add(this._clearKeyPadButton);
            this.Controls.Add(this._nineKeyPadButton);
            this.Controls.Add(this._eightKeyPadButton);
            this.Controls.Add(this._sevenKeyPadButton);
            this.Controls.Add(this._zKeyPadButton);
            this.Controls.Add(this._xKeyPadButton);
            this.Controls.Add(this._cKeyPadButton);
            this.Controls.Add(this._vKeyPadButton);
            this.Controls.Add(this._bKeyPadButton);
            this.Controls.Add(this._nKeyPadButton);
            this.Controls.Add(this._mKeyPadButton);
            this.Controls.Add(this._hyphenKeyPadButton);
            this.Controls.Add(this._jKeyPadButton);
            this.Controls.Add(this._hKeyPadButton);
            this.Controls.Add(this._gKeyPadButton);
            this.Controls.Add(this._fKeyPadButton);
            this.Controls.Add(this._lKeyPadButton);
            this.Controls.Add(this._dKeyPadButton);
            this.Controls.Add(this._sKeyPadButton);
            this.Controls.Add(this._aKeyPadButton);
            this.Controls.Add(this._oKeyPadButton);
            this.Controls.Add(this._iKeyPadButton);
            this.Controls.Add(this._uKeyPadButton);
            this.Controls.Add(this._yKeyPadButton);
            this.Controls.Add(this._tKeyPadButton);
            this.Controls.Add(this._rKeyPadButton);
            this.Controls.Add(this._eKeyPadButton);
            this.Controls.Add(this._wKeyPadButton);
            this.Controls.Add(this._qKeyPadButton);
            this.Controls.Add(this._pKeyPadButton);
            this.Controls.Add(this._kKeyPadButton);
            this.Controls.Add(this._commaKeyPadButton);
            this.Controls.Add(this._spaceKeyPadButton);
            this.MinimumSize = new System.Drawing.Size(800, 225);
            this.Name = "POSKeyboard2Control";
            this.Size = new System.Drawing.Size(800, 225);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard1Control_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
