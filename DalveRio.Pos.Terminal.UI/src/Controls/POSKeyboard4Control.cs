/*
 * An on-screen keyboard user control. It builds a fixed grid of 63 keypad buttons and gives each
 * one a Keys value. Each button's KeyDown, and the control's own KeyDown, goes to one handler that
 * re-raises it as KeyClick, so a host subscribes once instead of wiring every key. A few
 * properties let the host relabel the action keys or switch mouse-over effects on all glass-style
 * children.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public class POSKeyboard4Control : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first because it creates every button object. Assigning
        /// Keys before it would dereference null fields and throw.
        /// </summary>
        public POSKeyboard4Control()
        {
            InitializeComponent();
            _aKeyPadButton.Keys = System.Windows.Forms.Keys.A;
            _bKeyPadButton.Keys = System.Windows.Forms.Keys.B;
            _cKeyPadButton.Keys = System.Windows.Forms.Keys.C;
            _dKeyPadButton.Keys = System.Windows.Forms.Keys.D;
            _eKeyPadButton.Keys = System.Windows.Forms.Keys.E;
            _fKeyPadButton.Keys = System.Windows.Forms.Keys.F;
            _gKeyPadButton.Keys = System.Windows.Forms.Keys.G;
            _hKeyPadButton.Keys = System.Windows.Forms.Keys.H;
            _iKeyPadButton.Keys = System.Windows.Forms.Keys.I;
            _jKeyPadButton.Keys = System.Windows.Forms.Keys.J;
            _kKeyPadButton.Keys = System.Windows.Forms.Keys.K;
            _lKeyPadButton.Keys = System.Windows.Forms.Keys.L;
            _mKeyPadButton.Keys = System.Windows.Forms.Keys.M;
            _nKeyPadButton.Keys = System.Windows.Forms.Keys.N;
            _oKeyPadButton.Keys = System.Windows.Forms.Keys.O;
            _pKeyPadButton.Keys = System.Windows.Forms.Keys.P;
            _qKeyPadButton.Keys = System.Windows.Forms.Keys.Q;
            _rKeyPadButton.Keys = System.Windows.Forms.Keys.R;
            _sKeyPadButton.Keys = System.Windows.Forms.Keys.S;
            _tKeyPadButton.Keys = System.Windows.Forms.Keys.T;
            _uKeyPadButton.Keys = System.Windows.Forms.Keys.U;
            _vKeyPadButton.Keys = System.Windows.Forms.Keys.V;
            _wKeyPadButton.Keys = System.Windows.Forms.Keys.W;
            _xKeyPadButton.Keys = System.Windows.Forms.Keys.X;
            _yKeyPadButton.Keys = System.Windows.Forms.Keys.Y;
            _zKeyPadButton.Keys = System.Windows.Forms.Keys.Z;
            _hyphenKeyPadButton.Keys = System.Windows.Forms.Keys.OemMinus;
            // Digits get numeric-keypad codes (NumPad0–NumPad9), not the top-row D0–D9 codes. A
            // KeyClick handler must test for the NumPad values to recognise them.
            _nineKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad9;
            _eightKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad8;
            _sevenKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad7;
            _sixKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad6;
            _fiveKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad5;
            _fourKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad4;
            _threeKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad3;
            _twoKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad2;
            _oneKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad1;
            _zeroKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad0;
            _cancelKeyPadButton.Keys = System.Windows.Forms.Keys.Cancel;
            _clearKeyPadButton.Keys = System.Windows.Forms.Keys.Delete;
            _sendKeyPadButton.Keys = System.Windows.Forms.Keys.Return;
            _backSpaceKeyPadButton.Keys = System.Windows.Forms.Keys.Back;
            // Symbols without a named Keys member get plain integer casts. The fifteen cast values
            // used below are distinct and cover 261 through 275 with no gaps. A KeyClick handler
            // has to compare against these same numbers, so changing one here means changing its
            // consumer too.
            _atKeyPadButton.Keys = (System.Windows.Forms.Keys)263;
            _comKeyPadButton.Keys = (System.Windows.Forms.Keys)261;
            _dotKeyPadButton.Keys = System.Windows.Forms.Keys.OemPeriod;
            _hyphenKeyPadButton.Keys = System.Windows.Forms.Keys.OemMinus;
            _dollarKeyPadButton.Keys = (System.Windows.Forms.Keys)264;
            _plusKeyPadButton.Keys = (System.Windows.Forms.Keys)275;
            _questionMarkKeyPadButton.Keys = (System.Windows.Forms.Keys)265;
            _semiColonKeyPadButton.Keys = System.Windows.Forms.Keys.OemSemicolon;
            _tildeKeyPadButton.Keys = (System.Windows.Forms.Keys)266;
            _underScoreKeyPadButton.Keys = (System.Windows.Forms.Keys)262;
            _fSlashKeyPadButton.Keys = System.Windows.Forms.Keys.Divide;
            _asteriskKeyPadButton.Keys = System.Windows.Forms.Keys.Multiply;
            _orKeyPadButton.Keys = (System.Windows.Forms.Keys)267;
            _andKeyPadButton.Keys = (System.Windows.Forms.Keys)268;
            _caretKeyPadButton.Keys = (System.Windows.Forms.Keys)269;
            _bSlashKeyPadButton.Keys = System.Windows.Forms.Keys.OemBackslash;
            _cBraces1KeyPadButton.Keys = (System.Windows.Forms.Keys)270;
            _cBraces2KeyPadButton.Keys = (System.Windows.Forms.Keys)271;
            _aposKeyPadButton.Keys = System.Windows.Forms.Keys.Oemtilde;
            _hashKeyPadButton.Keys = (System.Windows.Forms.Keys)272;
            _exclamationKeyPadButton.Keys = (System.Windows.Forms.Keys)273;
            _percentKeyPadButton.Keys = (System.Windows.Forms.Keys)274;
            _equalKeyPadButton.Keys = System.Windows.Forms.Keys.Oemplus;
        }

        #region Public Properties

        /// <summary>
        /// Write-only: there is no getter, so the current state cannot be read back. The setter
        /// walks only the direct children of this control. Any child that is not a GlassButton is
        /// skipped, and controls nested deeper are never reached.
        /// </summary>
        public bool ShowMouseOverEffects
        {
            set
            {
                foreach (Control control in Controls)
                {
                    if(control is Buttons.GlassButton)
                    ((Buttons.GlassButton)control).ShowMouseOverEffects = value;
                }
            }
        }

        #region CancelText

        /// <summary>
        /// Changes only the caption of the cancel key; its Keys value (Cancel) stays the same.
        /// Handlers keyed on the key code keep working after relabelling.
        /// </summary>
        public string CancelText
        {
            get { return _cancelKeyPadButton.Text; }
            set { _cancelKeyPadButton.Text= value; }
        }
        #endregion

        #region EnterText

        /// <summary>
        /// Backed by the button whose default caption is "Send" and whose key is Return. A host
        /// that sets EnterText is relabelling that button.
        /// </summary>
        public string EnterText
        {
            get { return _sendKeyPadButton.Text; }
            set { _sendKeyPadButton.Text = value; }
        }
        #endregion

        #region ClearText

        /// <summary>
        /// Relabels the key mapped to Keys.Delete, leaving its key code untouched.
        /// </summary>
        public string ClearText
        {
            get { return _clearKeyPadButton.Text; }
            set { _clearKeyPadButton.Text = value; }
        }
        #endregion




        #endregion

        #region Public Events

        /// <summary>
        /// Raised for every key on the board, with the sender and arguments passed through
        /// unchanged from the originating KeyDown.
        /// </summary>
        public event KeyEventHandler KeyClick;

        #endregion


        #region Event Handlers

        /// <summary>
        /// Shared by all 63 buttons and by the control's own KeyDown. The sender is whichever of
        /// these raised the event, so a subscriber can tell a button press from a keystroke on the
        /// container itself.
        /// </summary>
        private void POSKeyboard4Control_KeyDown(object sender, KeyEventArgs e)
        {
            // With no subscribers the event field is null, and calling it would throw. When nobody
            // listens, key presses are simply dropped.
            if (KeyClick != null)
            {
                KeyClick(sender, e);
            }
        }
        #endregion


        /// <summary>
        /// One field per key. The constructor and InitializeComponent both rely on every one of
        /// these being assigned before use.
        /// </summary>
        private Buttons.KeypadButton _pKeyPadButton;
        private Buttons.KeypadButton _kKeyPadButton;
        private Buttons.KeypadButton _qKeyPadButton;
        private Buttons.KeypadButton _wKeyPadButton;
        private Buttons.KeypadButton _eKeyPadButton;
        private Buttons.KeypadButton _rKeyPadButton;
        private Buttons.KeypadButton _tKeyPadButton;
        private Buttons.KeypadButton _yKeyPadButton;
        private Buttons.KeypadButton _uKeyPadButton;
        private Buttons.KeypadButton _iKeyPadButton;
        private Buttons.KeypadButton _oKeyPadButton;
        private Buttons.KeypadButton _aKeyPadButton;
        private Buttons.KeypadButton _sKeyPadButton;
        private Buttons.KeypadButton _dKeyPadButton;
        private Buttons.KeypadButton _lKeyPadButton;
        private Buttons.KeypadButton _fKeyPadButton;
        private Buttons.KeypadButton _gKeyPadButton;
        private Buttons.KeypadButton _hKeyPadButton;
        private Buttons.KeypadButton _jKeyPadButton;
        private Buttons.KeypadButton _hyphenKeyPadButton;
        private Buttons.KeypadButton _mKeyPadButton;
        private Buttons.KeypadButton _nKeyPadButton;
        private Buttons.KeypadButton _bKeyPadButton;
        private Buttons.KeypadButton _vKeyPadButton;
        private Buttons.KeypadButton _cKeyPadButton;
        private Buttons.KeypadButton _xKeyPadButton;
        private Buttons.KeypadButton _zKeyPadButton;
        private Buttons.KeypadButton _nineKeyPadButton;
        private Buttons.KeypadButton _eightKeyPadButton;
        private Buttons.KeypadButton _sevenKeyPadButton;
        private Buttons.KeypadButton _sixKeyPadButton;
        private Buttons.KeypadButton _fiveKeyPadButton;
        private Buttons.KeypadButton _fourKeyPadButton;
        private Buttons.KeypadButton _threeKeyPadButton;
        private Buttons.KeypadButton _twoKeyPadButton;
        private Buttons.KeypadButton _oneKeyPadButton;
        private Buttons.KeypadButton _zeroKeyPadButton;
        private Buttons.KeypadButton _backSpaceKeyPadButton;
        private Buttons.KeypadButton _dotKeyPadButton;
        private Buttons.KeypadButton _atKeyPadButton;
        private Buttons.KeypadButton _sendKeyPadButton;
        private Buttons.KeypadButton _cancelKeyPadButton;
        private Buttons.KeypadButton _clearKeyPadButton;
        private Buttons.KeypadButton _cBraces1KeyPadButton;
        private Buttons.KeypadButton _cBraces2KeyPadButton;
        private Buttons.KeypadButton _underScoreKeyPadButton;
        private Buttons.KeypadButton _equalKeyPadButton;
        private Buttons.KeypadButton _plusKeyPadButton;
        private Buttons.KeypadButton _bSlashKeyPadButton;
        private Buttons.KeypadButton _tildeKeyPadButton;
        private Buttons.KeypadButton _fSlashKeyPadButton;
        private Buttons.KeypadButton _semiColonKeyPadButton;
        private Buttons.KeypadButton _questionMarkKeyPadButton;
        private Buttons.KeypadButton _asteriskKeyPadButton;
        private Buttons.KeypadButton _orKeyPadButton;
        private Buttons.KeypadButton _andKeyPadButton;
        private Buttons.KeypadButton _percentKeyPadButton;
        private Buttons.KeypadButton _dollarKeyPadButton;
        private Buttons.KeypadButton _hashKeyPadButton;
        private Buttons.KeypadButton _exclamationKeyPadButton;
        private Buttons.KeypadButton _aposKeyPadButton;
        private Buttons.KeypadButton _caretKeyPadButton;
        private Buttons.KeypadButton _comKeyPadButton;

        /// <summary>
        /// Disposed only when it is non-null. Nothing in this class assigns it, so Dispose normally
        /// skips straight to the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Overrides

        /// <summary>
        /// The base call disposes the child buttons through the Controls collection. It must still
        /// run even when components is null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Creates all buttons first, then styles, places and wires each one. SuspendLayout holds
        /// off layout until ResumeLayout(false) at the end, so the 63 Controls.Add calls trigger no
        /// relayout each. Keys are 60x60 on a 61-pixel pitch, with x = 3 + 61 × column and rows at
        /// y = 1, 62, 123, 184 and 245. For example, column 11 gives 3 + 671 = 674, where Backspace
        /// and Send start. Those two are 121 wide (two cells plus the gap) and end at 795, inside
        /// the 804 width. AutoScaleMode.None keeps these pixel positions unscaled on other DPI
        /// settings. Every button's KeyDown and the control's KeyDown are subscribed to the one
        /// forwarding handler.
        /// </summary>
        private void InitializeComponent()
        {
            this._pKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._kKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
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
            this._nineKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._eightKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._sevenKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._sixKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._fiveKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._fourKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._threeKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._twoKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._oneKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._zeroKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._backSpaceKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._dotKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._comKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._atKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._sendKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._cancelKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._clearKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._cBraces1KeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._cBraces2KeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._underScoreKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._equalKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._plusKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._bSlashKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._tildeKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._fSlashKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._semiColonKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._questionMarkKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._asteriskKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._orKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._andKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._percentKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._dollarKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._hashKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._exclamationKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._aposKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._caretKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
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
            this._pKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96037F, System.Drawing.FontStyle.Bold);
            this._pKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._pKeyPadButton.GlassAlpha = 50;
            this._pKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._pKeyPadButton.HighlightAlpha = 150;
            this._pKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._pKeyPadButton.Location = new System.Drawing.Point(613, 123);
            this._pKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._pKeyPadButton.Name = "_pKeyPadButton";
            this._pKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._pKeyPadButton.TabIndex = 8;
            this._pKeyPadButton.Text = "P";
            this._pKeyPadButton.TopLeftCornerRadius = 1F;
            this._pKeyPadButton.TopRightCornerRadius = 1F;
            this._pKeyPadButton.UseVisualStyleBackColor = false;
            this._pKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._kKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96037F, System.Drawing.FontStyle.Bold);
            this._kKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._kKeyPadButton.GlassAlpha = 50;
            this._kKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._kKeyPadButton.HighlightAlpha = 150;
            this._kKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._kKeyPadButton.Location = new System.Drawing.Point(491, 184);
            this._kKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._kKeyPadButton.Name = "_kKeyPadButton";
            this._kKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._kKeyPadButton.TabIndex = 5;
            this._kKeyPadButton.Text = "K";
            this._kKeyPadButton.TopLeftCornerRadius = 1F;
            this._kKeyPadButton.TopRightCornerRadius = 1F;
            this._kKeyPadButton.UseVisualStyleBackColor = false;
            this._kKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._qKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._qKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._qKeyPadButton.GlassAlpha = 50;
            this._qKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._qKeyPadButton.HighlightAlpha = 150;
            this._qKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._qKeyPadButton.Location = new System.Drawing.Point(64, 123);
            this._qKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._qKeyPadButton.Name = "_qKeyPadButton";
            this._qKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._qKeyPadButton.TabIndex = 15;
            this._qKeyPadButton.Text = "Q";
            this._qKeyPadButton.TopLeftCornerRadius = 1F;
            this._qKeyPadButton.TopRightCornerRadius = 1F;
            this._qKeyPadButton.UseVisualStyleBackColor = false;
            this._qKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._wKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._wKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._wKeyPadButton.GlassAlpha = 50;
            this._wKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._wKeyPadButton.HighlightAlpha = 150;
            this._wKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._wKeyPadButton.Location = new System.Drawing.Point(125, 123);
            this._wKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._wKeyPadButton.Name = "_wKeyPadButton";
            this._wKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._wKeyPadButton.TabIndex = 16;
            this._wKeyPadButton.Text = "W";
            this._wKeyPadButton.TopLeftCornerRadius = 1F;
            this._wKeyPadButton.TopRightCornerRadius = 1F;
            this._wKeyPadButton.UseVisualStyleBackColor = false;
            this._wKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._eKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._eKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._eKeyPadButton.GlassAlpha = 50;
            this._eKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._eKeyPadButton.HighlightAlpha = 150;
            this._eKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._eKeyPadButton.Location = new System.Drawing.Point(186, 123);
            this._eKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._eKeyPadButton.Name = "_eKeyPadButton";
            this._eKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._eKeyPadButton.TabIndex = 17;
            this._eKeyPadButton.Text = "E";
            this._eKeyPadButton.TopLeftCornerRadius = 1F;
            this._eKeyPadButton.TopRightCornerRadius = 1F;
            this._eKeyPadButton.UseVisualStyleBackColor = false;
            this._eKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._rKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._rKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._rKeyPadButton.GlassAlpha = 50;
            this._rKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._rKeyPadButton.HighlightAlpha = 150;
            this._rKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._rKeyPadButton.Location = new System.Drawing.Point(247, 123);
            this._rKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._rKeyPadButton.Name = "_rKeyPadButton";
            this._rKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._rKeyPadButton.TabIndex = 18;
            this._rKeyPadButton.Text = "R";
            this._rKeyPadButton.TopLeftCornerRadius = 1F;
            this._rKeyPadButton.TopRightCornerRadius = 1F;
            this._rKeyPadButton.UseVisualStyleBackColor = false;
            this._rKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._tKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._tKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._tKeyPadButton.GlassAlpha = 50;
            this._tKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._tKeyPadButton.HighlightAlpha = 150;
            this._tKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._tKeyPadButton.Location = new System.Drawing.Point(308, 123);
            this._tKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._tKeyPadButton.Name = "_tKeyPadButton";
            this._tKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._tKeyPadButton.TabIndex = 19;
            this._tKeyPadButton.Text = "T";
            this._tKeyPadButton.TopLeftCornerRadius = 1F;
            this._tKeyPadButton.TopRightCornerRadius = 1F;
            this._tKeyPadButton.UseVisualStyleBackColor = false;
            this._tKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._yKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._yKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._yKeyPadButton.GlassAlpha = 50;
            this._yKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._yKeyPadButton.HighlightAlpha = 150;
            this._yKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._yKeyPadButton.Location = new System.Drawing.Point(369, 123);
            this._yKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._yKeyPadButton.Name = "_yKeyPadButton";
            this._yKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._yKeyPadButton.TabIndex = 20;
            this._yKeyPadButton.Text = "Y";
            this._yKeyPadButton.TopLeftCornerRadius = 1F;
            this._yKeyPadButton.TopRightCornerRadius = 1F;
            this._yKeyPadButton.UseVisualStyleBackColor = false;
            this._yKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._uKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._uKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._uKeyPadButton.GlassAlpha = 50;
            this._uKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._uKeyPadButton.HighlightAlpha = 150;
            this._uKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._uKeyPadButton.Location = new System.Drawing.Point(430, 123);
            this._uKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._uKeyPadButton.Name = "_uKeyPadButton";
            this._uKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._uKeyPadButton.TabIndex = 21;
            this._uKeyPadButton.Text = "U";
            this._uKeyPadButton.TopLeftCornerRadius = 1F;
            this._uKeyPadButton.TopRightCornerRadius = 1F;
            this._uKeyPadButton.UseVisualStyleBackColor = false;
            this._uKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._iKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._iKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._iKeyPadButton.GlassAlpha = 50;
            this._iKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._iKeyPadButton.HighlightAlpha = 150;
            this._iKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._iKeyPadButton.Location = new System.Drawing.Point(491, 123);
            this._iKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._iKeyPadButton.Name = "_iKeyPadButton";
            this._iKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._iKeyPadButton.TabIndex = 22;
            this._iKeyPadButton.Text = "I";
            this._iKeyPadButton.TopLeftCornerRadius = 1F;
            this._iKeyPadButton.TopRightCornerRadius = 1F;
            this._iKeyPadButton.UseVisualStyleBackColor = false;
            this._iKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._oKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._oKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._oKeyPadButton.GlassAlpha = 50;
            this._oKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._oKeyPadButton.HighlightAlpha = 150;
            this._oKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._oKeyPadButton.Location = new System.Drawing.Point(552, 123);
            this._oKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._oKeyPadButton.Name = "_oKeyPadButton";
            this._oKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._oKeyPadButton.TabIndex = 23;
            this._oKeyPadButton.Text = "O";
            this._oKeyPadButton.TopLeftCornerRadius = 1F;
            this._oKeyPadButton.TopRightCornerRadius = 1F;
            this._oKeyPadButton.UseVisualStyleBackColor = false;
            this._oKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._aKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._aKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._aKeyPadButton.GlassAlpha = 50;
            this._aKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._aKeyPadButton.HighlightAlpha = 150;
            this._aKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._aKeyPadButton.Location = new System.Drawing.Point(64, 184);
            this._aKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._aKeyPadButton.Name = "_aKeyPadButton";
            this._aKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._aKeyPadButton.TabIndex = 24;
            this._aKeyPadButton.Text = "A";
            this._aKeyPadButton.TopLeftCornerRadius = 1F;
            this._aKeyPadButton.TopRightCornerRadius = 1F;
            this._aKeyPadButton.UseVisualStyleBackColor = false;
            this._aKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._sKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._sKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._sKeyPadButton.GlassAlpha = 50;
            this._sKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sKeyPadButton.HighlightAlpha = 150;
            this._sKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._sKeyPadButton.Location = new System.Drawing.Point(125, 184);
            this._sKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._sKeyPadButton.Name = "_sKeyPadButton";
            this._sKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._sKeyPadButton.TabIndex = 25;
            this._sKeyPadButton.Text = "S";
            this._sKeyPadButton.TopLeftCornerRadius = 1F;
            this._sKeyPadButton.TopRightCornerRadius = 1F;
            this._sKeyPadButton.UseVisualStyleBackColor = false;
            this._sKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._dKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._dKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._dKeyPadButton.GlassAlpha = 50;
            this._dKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._dKeyPadButton.HighlightAlpha = 150;
            this._dKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._dKeyPadButton.Location = new System.Drawing.Point(186, 184);
            this._dKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._dKeyPadButton.Name = "_dKeyPadButton";
            this._dKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._dKeyPadButton.TabIndex = 26;
            this._dKeyPadButton.Text = "D";
            this._dKeyPadButton.TopLeftCornerRadius = 1F;
            this._dKeyPadButton.TopRightCornerRadius = 1F;
            this._dKeyPadButton.UseVisualStyleBackColor = false;
            this._dKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._lKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._lKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._lKeyPadButton.GlassAlpha = 50;
            this._lKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._lKeyPadButton.HighlightAlpha = 150;
            this._lKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._lKeyPadButton.Location = new System.Drawing.Point(552, 184);
            this._lKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._lKeyPadButton.Name = "_lKeyPadButton";
            this._lKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._lKeyPadButton.TabIndex = 27;
            this._lKeyPadButton.Text = "L";
            this._lKeyPadButton.TopLeftCornerRadius = 1F;
            this._lKeyPadButton.TopRightCornerRadius = 1F;
            this._lKeyPadButton.UseVisualStyleBackColor = false;
            this._lKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._fKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._fKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._fKeyPadButton.GlassAlpha = 50;
            this._fKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fKeyPadButton.HighlightAlpha = 150;
            this._fKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._fKeyPadButton.Location = new System.Drawing.Point(247, 184);
            this._fKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._fKeyPadButton.Name = "_fKeyPadButton";
            this._fKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._fKeyPadButton.TabIndex = 28;
            this._fKeyPadButton.Text = "F";
            this._fKeyPadButton.TopLeftCornerRadius = 1F;
            this._fKeyPadButton.TopRightCornerRadius = 1F;
            this._fKeyPadButton.UseVisualStyleBackColor = false;
            this._fKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._gKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._gKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._gKeyPadButton.GlassAlpha = 50;
            this._gKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._gKeyPadButton.HighlightAlpha = 150;
            this._gKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._gKeyPadButton.Location = new System.Drawing.Point(308, 184);
            this._gKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._gKeyPadButton.Name = "_gKeyPadButton";
            this._gKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._gKeyPadButton.TabIndex = 29;
            this._gKeyPadButton.Text = "G";
            this._gKeyPadButton.TopLeftCornerRadius = 1F;
            this._gKeyPadButton.TopRightCornerRadius = 1F;
            this._gKeyPadButton.UseVisualStyleBackColor = false;
            this._gKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._hKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._hKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._hKeyPadButton.GlassAlpha = 50;
            this._hKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hKeyPadButton.HighlightAlpha = 150;
            this._hKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._hKeyPadButton.Location = new System.Drawing.Point(369, 184);
            this._hKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._hKeyPadButton.Name = "_hKeyPadButton";
            this._hKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._hKeyPadButton.TabIndex = 30;
            this._hKeyPadButton.Text = "H";
            this._hKeyPadButton.TopLeftCornerRadius = 1F;
            this._hKeyPadButton.TopRightCornerRadius = 1F;
            this._hKeyPadButton.UseVisualStyleBackColor = false;
            this._hKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._jKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._jKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._jKeyPadButton.GlassAlpha = 50;
            this._jKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._jKeyPadButton.HighlightAlpha = 150;
            this._jKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._jKeyPadButton.Location = new System.Drawing.Point(430, 184);
            this._jKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._jKeyPadButton.Name = "_jKeyPadButton";
            this._jKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._jKeyPadButton.TabIndex = 31;
            this._jKeyPadButton.Text = "J";
            this._jKeyPadButton.TopLeftCornerRadius = 1F;
            this._jKeyPadButton.TopRightCornerRadius = 1F;
            this._jKeyPadButton.UseVisualStyleBackColor = false;
            this._jKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._hyphenKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._hyphenKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._hyphenKeyPadButton.GlassAlpha = 50;
            this._hyphenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hyphenKeyPadButton.HighlightAlpha = 150;
            this._hyphenKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._hyphenKeyPadButton.Location = new System.Drawing.Point(613, 184);
            this._hyphenKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._hyphenKeyPadButton.Name = "_hyphenKeyPadButton";
            this._hyphenKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._hyphenKeyPadButton.TabIndex = 32;
            this._hyphenKeyPadButton.Text = "-";
            this._hyphenKeyPadButton.TopLeftCornerRadius = 1F;
            this._hyphenKeyPadButton.TopRightCornerRadius = 1F;
            this._hyphenKeyPadButton.UseVisualStyleBackColor = false;
            this._hyphenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._mKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._mKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._mKeyPadButton.GlassAlpha = 50;
            this._mKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._mKeyPadButton.HighlightAlpha = 150;
            this._mKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._mKeyPadButton.Location = new System.Drawing.Point(430, 245);
            this._mKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._mKeyPadButton.Name = "_mKeyPadButton";
            this._mKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._mKeyPadButton.TabIndex = 33;
            this._mKeyPadButton.Text = "M";
            this._mKeyPadButton.TopLeftCornerRadius = 1F;
            this._mKeyPadButton.TopRightCornerRadius = 1F;
            this._mKeyPadButton.UseVisualStyleBackColor = false;
            this._mKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._nKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._nKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._nKeyPadButton.GlassAlpha = 50;
            this._nKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._nKeyPadButton.HighlightAlpha = 150;
            this._nKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._nKeyPadButton.Location = new System.Drawing.Point(369, 245);
            this._nKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._nKeyPadButton.Name = "_nKeyPadButton";
            this._nKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._nKeyPadButton.TabIndex = 34;
            this._nKeyPadButton.Text = "N";
            this._nKeyPadButton.TopLeftCornerRadius = 1F;
            this._nKeyPadButton.TopRightCornerRadius = 1F;
            this._nKeyPadButton.UseVisualStyleBackColor = false;
            this._nKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._bKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._bKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._bKeyPadButton.GlassAlpha = 50;
            this._bKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._bKeyPadButton.HighlightAlpha = 150;
            this._bKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._bKeyPadButton.Location = new System.Drawing.Point(308, 245);
            this._bKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._bKeyPadButton.Name = "_bKeyPadButton";
            this._bKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._bKeyPadButton.TabIndex = 35;
            this._bKeyPadButton.Text = "B";
            this._bKeyPadButton.TopLeftCornerRadius = 1F;
            this._bKeyPadButton.TopRightCornerRadius = 1F;
            this._bKeyPadButton.UseVisualStyleBackColor = false;
            this._bKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._vKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._vKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._vKeyPadButton.GlassAlpha = 50;
            this._vKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._vKeyPadButton.HighlightAlpha = 150;
            this._vKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._vKeyPadButton.Location = new System.Drawing.Point(247, 245);
            this._vKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._vKeyPadButton.Name = "_vKeyPadButton";
            this._vKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._vKeyPadButton.TabIndex = 36;
            this._vKeyPadButton.Text = "V";
            this._vKeyPadButton.TopLeftCornerRadius = 1F;
            this._vKeyPadButton.TopRightCornerRadius = 1F;
            this._vKeyPadButton.UseVisualStyleBackColor = false;
            this._vKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._cKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._cKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._cKeyPadButton.GlassAlpha = 50;
            this._cKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cKeyPadButton.HighlightAlpha = 150;
            this._cKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._cKeyPadButton.Location = new System.Drawing.Point(186, 245);
            this._cKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._cKeyPadButton.Name = "_cKeyPadButton";
            this._cKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._cKeyPadButton.TabIndex = 37;
            this._cKeyPadButton.Text = "C";
            this._cKeyPadButton.TopLeftCornerRadius = 1F;
            this._cKeyPadButton.TopRightCornerRadius = 1F;
            this._cKeyPadButton.UseVisualStyleBackColor = false;
            this._cKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._xKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._xKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._xKeyPadButton.GlassAlpha = 50;
            this._xKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._xKeyPadButton.HighlightAlpha = 150;
            this._xKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._xKeyPadButton.Location = new System.Drawing.Point(125, 245);
            this._xKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._xKeyPadButton.Name = "_xKeyPadButton";
            this._xKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._xKeyPadButton.TabIndex = 38;
            this._xKeyPadButton.Text = "X";
            this._xKeyPadButton.TopLeftCornerRadius = 1F;
            this._xKeyPadButton.TopRightCornerRadius = 1F;
            this._xKeyPadButton.UseVisualStyleBackColor = false;
            this._xKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._zKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._zKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._zKeyPadButton.GlassAlpha = 50;
            this._zKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._zKeyPadButton.HighlightAlpha = 150;
            this._zKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._zKeyPadButton.Location = new System.Drawing.Point(64, 245);
            this._zKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._zKeyPadButton.Name = "_zKeyPadButton";
            this._zKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._zKeyPadButton.TabIndex = 39;
            this._zKeyPadButton.Text = "Z";
            this._zKeyPadButton.TopLeftCornerRadius = 1F;
            this._zKeyPadButton.TopRightCornerRadius = 1F;
            this._zKeyPadButton.UseVisualStyleBackColor = false;
            this._zKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._nineKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._nineKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._nineKeyPadButton.GlassAlpha = 50;
            this._nineKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._nineKeyPadButton.HighlightAlpha = 150;
            this._nineKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._nineKeyPadButton.Location = new System.Drawing.Point(552, 62);
            this._nineKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._nineKeyPadButton.Name = "_nineKeyPadButton";
            this._nineKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._nineKeyPadButton.TabIndex = 49;
            this._nineKeyPadButton.Text = "9";
            this._nineKeyPadButton.TopLeftCornerRadius = 1F;
            this._nineKeyPadButton.TopRightCornerRadius = 1F;
            this._nineKeyPadButton.UseVisualStyleBackColor = false;
            this._nineKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._eightKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._eightKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._eightKeyPadButton.GlassAlpha = 50;
            this._eightKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._eightKeyPadButton.HighlightAlpha = 150;
            this._eightKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._eightKeyPadButton.Location = new System.Drawing.Point(491, 62);
            this._eightKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._eightKeyPadButton.Name = "_eightKeyPadButton";
            this._eightKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._eightKeyPadButton.TabIndex = 48;
            this._eightKeyPadButton.Text = "8";
            this._eightKeyPadButton.TopLeftCornerRadius = 1F;
            this._eightKeyPadButton.TopRightCornerRadius = 1F;
            this._eightKeyPadButton.UseVisualStyleBackColor = false;
            this._eightKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._sevenKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._sevenKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._sevenKeyPadButton.GlassAlpha = 50;
            this._sevenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sevenKeyPadButton.HighlightAlpha = 150;
            this._sevenKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._sevenKeyPadButton.Location = new System.Drawing.Point(430, 62);
            this._sevenKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._sevenKeyPadButton.Name = "_sevenKeyPadButton";
            this._sevenKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._sevenKeyPadButton.TabIndex = 47;
            this._sevenKeyPadButton.Text = "7";
            this._sevenKeyPadButton.TopLeftCornerRadius = 1F;
            this._sevenKeyPadButton.TopRightCornerRadius = 1F;
            this._sevenKeyPadButton.UseVisualStyleBackColor = false;
            this._sevenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._sixKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._sixKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._sixKeyPadButton.GlassAlpha = 50;
            this._sixKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sixKeyPadButton.HighlightAlpha = 150;
            this._sixKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._sixKeyPadButton.Location = new System.Drawing.Point(369, 62);
            this._sixKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._sixKeyPadButton.Name = "_sixKeyPadButton";
            this._sixKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._sixKeyPadButton.TabIndex = 46;
            this._sixKeyPadButton.Text = "6";
            this._sixKeyPadButton.TopLeftCornerRadius = 1F;
            this._sixKeyPadButton.TopRightCornerRadius = 1F;
            this._sixKeyPadButton.UseVisualStyleBackColor = false;
            this._sixKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._fiveKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._fiveKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._fiveKeyPadButton.GlassAlpha = 50;
            this._fiveKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fiveKeyPadButton.HighlightAlpha = 150;
            this._fiveKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._fiveKeyPadButton.Location = new System.Drawing.Point(308, 62);
            this._fiveKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._fiveKeyPadButton.Name = "_fiveKeyPadButton";
            this._fiveKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._fiveKeyPadButton.TabIndex = 45;
            this._fiveKeyPadButton.Text = "5";
            this._fiveKeyPadButton.TopLeftCornerRadius = 1F;
            this._fiveKeyPadButton.TopRightCornerRadius = 1F;
            this._fiveKeyPadButton.UseVisualStyleBackColor = false;
            this._fiveKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._fourKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._fourKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._fourKeyPadButton.GlassAlpha = 50;
            this._fourKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fourKeyPadButton.HighlightAlpha = 150;
            this._fourKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._fourKeyPadButton.Location = new System.Drawing.Point(247, 62);
            this._fourKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._fourKeyPadButton.Name = "_fourKeyPadButton";
            this._fourKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._fourKeyPadButton.TabIndex = 44;
            this._fourKeyPadButton.Text = "4";
            this._fourKeyPadButton.TopLeftCornerRadius = 1F;
            this._fourKeyPadButton.TopRightCornerRadius = 1F;
            this._fourKeyPadButton.UseVisualStyleBackColor = false;
            this._fourKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._threeKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._threeKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._threeKeyPadButton.GlassAlpha = 50;
            this._threeKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._threeKeyPadButton.HighlightAlpha = 150;
            this._threeKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._threeKeyPadButton.Location = new System.Drawing.Point(186, 62);
            this._threeKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._threeKeyPadButton.Name = "_threeKeyPadButton";
            this._threeKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._threeKeyPadButton.TabIndex = 43;
            this._threeKeyPadButton.Text = "3";
            this._threeKeyPadButton.TopLeftCornerRadius = 1F;
            this._threeKeyPadButton.TopRightCornerRadius = 1F;
            this._threeKeyPadButton.UseVisualStyleBackColor = false;
            this._threeKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._twoKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._twoKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._twoKeyPadButton.GlassAlpha = 50;
            this._twoKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._twoKeyPadButton.HighlightAlpha = 150;
            this._twoKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._twoKeyPadButton.Location = new System.Drawing.Point(125, 62);
            this._twoKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._twoKeyPadButton.Name = "_twoKeyPadButton";
            this._twoKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._twoKeyPadButton.TabIndex = 42;
            this._twoKeyPadButton.Text = "2";
            this._twoKeyPadButton.TopLeftCornerRadius = 1F;
            this._twoKeyPadButton.TopRightCornerRadius = 1F;
            this._twoKeyPadButton.UseVisualStyleBackColor = false;
            this._twoKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._oneKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._oneKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._oneKeyPadButton.GlassAlpha = 50;
            this._oneKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._oneKeyPadButton.HighlightAlpha = 150;
            this._oneKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._oneKeyPadButton.Location = new System.Drawing.Point(64, 62);
            this._oneKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._oneKeyPadButton.Name = "_oneKeyPadButton";
            this._oneKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._oneKeyPadButton.TabIndex = 41;
            this._oneKeyPadButton.Text = "1";
            this._oneKeyPadButton.TopLeftCornerRadius = 1F;
            this._oneKeyPadButton.TopRightCornerRadius = 1F;
            this._oneKeyPadButton.UseVisualStyleBackColor = false;
            this._oneKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._zeroKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._zeroKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._zeroKeyPadButton.GlassAlpha = 50;
            this._zeroKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._zeroKeyPadButton.HighlightAlpha = 150;
            this._zeroKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._zeroKeyPadButton.Location = new System.Drawing.Point(613, 62);
            this._zeroKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._zeroKeyPadButton.Name = "_zeroKeyPadButton";
            this._zeroKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._zeroKeyPadButton.TabIndex = 40;
            this._zeroKeyPadButton.Text = "0";
            this._zeroKeyPadButton.TopLeftCornerRadius = 1F;
            this._zeroKeyPadButton.TopRightCornerRadius = 1F;
            this._zeroKeyPadButton.UseVisualStyleBackColor = false;
            this._zeroKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _backSpaceKeyPadButton
            // 
            this._backSpaceKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._backSpaceKeyPadButton.BottomLeftCornerRadius = 1F;
            this._backSpaceKeyPadButton.BottomRightCornerRadius = 1F;
            this._backSpaceKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._backSpaceKeyPadButton.FlatAppearance.BorderSize = 0;
            this._backSpaceKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._backSpaceKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._backSpaceKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._backSpaceKeyPadButton.Font = new System.Drawing.Font("Arial", 11.2803F, System.Drawing.FontStyle.Bold);
            this._backSpaceKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._backSpaceKeyPadButton.GlassAlpha = 50;
            this._backSpaceKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._backSpaceKeyPadButton.HighlightAlpha = 150;
            this._backSpaceKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._backSpaceKeyPadButton.Location = new System.Drawing.Point(674, 184);
            this._backSpaceKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._backSpaceKeyPadButton.Name = "_backSpaceKeyPadButton";
            this._backSpaceKeyPadButton.Size = new System.Drawing.Size(121, 60);
            this._backSpaceKeyPadButton.TabIndex = 51;
            this._backSpaceKeyPadButton.Text = "Backspace";
            this._backSpaceKeyPadButton.TopLeftCornerRadius = 1F;
            this._backSpaceKeyPadButton.TopRightCornerRadius = 1F;
            this._backSpaceKeyPadButton.UseVisualStyleBackColor = false;
            this._backSpaceKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _dotKeyPadButton
            // 
            this._dotKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._dotKeyPadButton.BottomLeftCornerRadius = 1F;
            this._dotKeyPadButton.BottomRightCornerRadius = 1F;
            this._dotKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._dotKeyPadButton.FlatAppearance.BorderSize = 0;
            this._dotKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._dotKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._dotKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._dotKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._dotKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._dotKeyPadButton.GlassAlpha = 50;
            this._dotKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._dotKeyPadButton.HighlightAlpha = 150;
            this._dotKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._dotKeyPadButton.Location = new System.Drawing.Point(491, 245);
            this._dotKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._dotKeyPadButton.Name = "_dotKeyPadButton";
            this._dotKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._dotKeyPadButton.TabIndex = 53;
            this._dotKeyPadButton.Text = ".";
            this._dotKeyPadButton.TopLeftCornerRadius = 1F;
            this._dotKeyPadButton.TopRightCornerRadius = 1F;
            this._dotKeyPadButton.UseVisualStyleBackColor = false;
            this._dotKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _comKeyPadButton
            // 
            this._comKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._comKeyPadButton.BottomLeftCornerRadius = 1F;
            this._comKeyPadButton.BottomRightCornerRadius = 1F;
            this._comKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._comKeyPadButton.FlatAppearance.BorderSize = 0;
            this._comKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._comKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._comKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._comKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._comKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._comKeyPadButton.GlassAlpha = 50;
            this._comKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._comKeyPadButton.HighlightAlpha = 150;
            this._comKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._comKeyPadButton.Location = new System.Drawing.Point(613, 245);
            this._comKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._comKeyPadButton.Name = "_comKeyPadButton";
            this._comKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._comKeyPadButton.TabIndex = 54;
            this._comKeyPadButton.Text = ".com";
            this._comKeyPadButton.TopLeftCornerRadius = 1F;
            this._comKeyPadButton.TopRightCornerRadius = 1F;
            this._comKeyPadButton.UseVisualStyleBackColor = false;
            this._comKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _atKeyPadButton
            // 
            this._atKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._atKeyPadButton.BottomLeftCornerRadius = 1F;
            this._atKeyPadButton.BottomRightCornerRadius = 1F;
            this._atKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._atKeyPadButton.FlatAppearance.BorderSize = 0;
            this._atKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._atKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._atKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._atKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._atKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._atKeyPadButton.GlassAlpha = 50;
            this._atKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._atKeyPadButton.HighlightAlpha = 150;
            this._atKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._atKeyPadButton.Location = new System.Drawing.Point(552, 245);
            this._atKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._atKeyPadButton.Name = "_atKeyPadButton";
            this._atKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._atKeyPadButton.TabIndex = 55;
            this._atKeyPadButton.Text = "@";
            this._atKeyPadButton.TopLeftCornerRadius = 1F;
            this._atKeyPadButton.TopRightCornerRadius = 1F;
            this._atKeyPadButton.UseVisualStyleBackColor = false;
            this._atKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _sendKeyPadButton
            // 
            this._sendKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sendKeyPadButton.BottomLeftCornerRadius = 1F;
            this._sendKeyPadButton.BottomRightCornerRadius = 1F;
            this._sendKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._sendKeyPadButton.FlatAppearance.BorderSize = 0;
            this._sendKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._sendKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._sendKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._sendKeyPadButton.Font = new System.Drawing.Font("Arial", 11.28028F, System.Drawing.FontStyle.Bold);
            this._sendKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._sendKeyPadButton.GlassAlpha = 50;
            this._sendKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sendKeyPadButton.HighlightAlpha = 150;
            this._sendKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._sendKeyPadButton.Location = new System.Drawing.Point(674, 245);
            this._sendKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._sendKeyPadButton.Name = "_sendKeyPadButton";
            this._sendKeyPadButton.Size = new System.Drawing.Size(121, 60);
            this._sendKeyPadButton.TabIndex = 56;
            this._sendKeyPadButton.Text = "Send";
            this._sendKeyPadButton.TopLeftCornerRadius = 1F;
            this._sendKeyPadButton.TopRightCornerRadius = 1F;
            this._sendKeyPadButton.UseVisualStyleBackColor = false;
            this._sendKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._cancelKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96035F, System.Drawing.FontStyle.Bold);
            this._cancelKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._cancelKeyPadButton.GlassAlpha = 50;
            this._cancelKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cancelKeyPadButton.HighlightAlpha = 150;
            this._cancelKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._cancelKeyPadButton.Location = new System.Drawing.Point(674, 123);
            this._cancelKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._cancelKeyPadButton.Name = "_cancelKeyPadButton";
            this._cancelKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._cancelKeyPadButton.TabIndex = 57;
            this._cancelKeyPadButton.Text = "Cancel";
            this._cancelKeyPadButton.TopLeftCornerRadius = 1F;
            this._cancelKeyPadButton.TopRightCornerRadius = 1F;
            this._cancelKeyPadButton.UseVisualStyleBackColor = false;
            this._cancelKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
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
            this._clearKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._clearKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._clearKeyPadButton.GlassAlpha = 50;
            this._clearKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._clearKeyPadButton.HighlightAlpha = 150;
            this._clearKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._clearKeyPadButton.Location = new System.Drawing.Point(735, 123);
            this._clearKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._clearKeyPadButton.Name = "_clearKeyPadButton";
            this._clearKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._clearKeyPadButton.TabIndex = 58;
            this._clearKeyPadButton.Text = "Clear";
            this._clearKeyPadButton.TopLeftCornerRadius = 1F;
            this._clearKeyPadButton.TopRightCornerRadius = 1F;
            this._clearKeyPadButton.UseVisualStyleBackColor = false;
            this._clearKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _cBraces1KeyPadButton
            // 
            this._cBraces1KeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cBraces1KeyPadButton.BottomLeftCornerRadius = 1F;
            this._cBraces1KeyPadButton.BottomRightCornerRadius = 1F;
            this._cBraces1KeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._cBraces1KeyPadButton.FlatAppearance.BorderSize = 0;
            this._cBraces1KeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._cBraces1KeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._cBraces1KeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cBraces1KeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._cBraces1KeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._cBraces1KeyPadButton.GlassAlpha = 50;
            this._cBraces1KeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cBraces1KeyPadButton.HighlightAlpha = 150;
            this._cBraces1KeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._cBraces1KeyPadButton.Location = new System.Drawing.Point(674, 62);
            this._cBraces1KeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._cBraces1KeyPadButton.Name = "_cBraces1KeyPadButton";
            this._cBraces1KeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._cBraces1KeyPadButton.TabIndex = 59;
            this._cBraces1KeyPadButton.Text = "{";
            this._cBraces1KeyPadButton.TopLeftCornerRadius = 1F;
            this._cBraces1KeyPadButton.TopRightCornerRadius = 1F;
            this._cBraces1KeyPadButton.UseVisualStyleBackColor = false;
            this._cBraces1KeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _cBraces2KeyPadButton
            // 
            this._cBraces2KeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cBraces2KeyPadButton.BottomLeftCornerRadius = 1F;
            this._cBraces2KeyPadButton.BottomRightCornerRadius = 1F;
            this._cBraces2KeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._cBraces2KeyPadButton.FlatAppearance.BorderSize = 0;
            this._cBraces2KeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._cBraces2KeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._cBraces2KeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cBraces2KeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._cBraces2KeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._cBraces2KeyPadButton.GlassAlpha = 50;
            this._cBraces2KeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cBraces2KeyPadButton.HighlightAlpha = 150;
            this._cBraces2KeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._cBraces2KeyPadButton.Location = new System.Drawing.Point(735, 62);
            this._cBraces2KeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._cBraces2KeyPadButton.Name = "_cBraces2KeyPadButton";
            this._cBraces2KeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._cBraces2KeyPadButton.TabIndex = 60;
            this._cBraces2KeyPadButton.Text = "}";
            this._cBraces2KeyPadButton.TopLeftCornerRadius = 1F;
            this._cBraces2KeyPadButton.TopRightCornerRadius = 1F;
            this._cBraces2KeyPadButton.UseVisualStyleBackColor = false;
            this._cBraces2KeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _underScoreKeyPadButton
            // 
            this._underScoreKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._underScoreKeyPadButton.BottomLeftCornerRadius = 1F;
            this._underScoreKeyPadButton.BottomRightCornerRadius = 1F;
            this._underScoreKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._underScoreKeyPadButton.FlatAppearance.BorderSize = 0;
            this._underScoreKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._underScoreKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._underScoreKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._underScoreKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._underScoreKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._underScoreKeyPadButton.GlassAlpha = 50;
            this._underScoreKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._underScoreKeyPadButton.HighlightAlpha = 150;
            this._underScoreKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._underScoreKeyPadButton.Location = new System.Drawing.Point(3, 62);
            this._underScoreKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._underScoreKeyPadButton.Name = "_underScoreKeyPadButton";
            this._underScoreKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._underScoreKeyPadButton.TabIndex = 64;
            this._underScoreKeyPadButton.Text = "_";
            this._underScoreKeyPadButton.TopLeftCornerRadius = 1F;
            this._underScoreKeyPadButton.TopRightCornerRadius = 1F;
            this._underScoreKeyPadButton.UseVisualStyleBackColor = false;
            this._underScoreKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _equalKeyPadButton
            // 
            this._equalKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._equalKeyPadButton.BottomLeftCornerRadius = 1F;
            this._equalKeyPadButton.BottomRightCornerRadius = 1F;
            this._equalKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._equalKeyPadButton.FlatAppearance.BorderSize = 0;
            this._equalKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._equalKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._equalKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._equalKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._equalKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._equalKeyPadButton.GlassAlpha = 50;
            this._equalKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._equalKeyPadButton.HighlightAlpha = 150;
            this._equalKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._equalKeyPadButton.Location = new System.Drawing.Point(3, 245);
            this._equalKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._equalKeyPadButton.Name = "_equalKeyPadButton";
            this._equalKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._equalKeyPadButton.TabIndex = 63;
            this._equalKeyPadButton.Text = "=";
            this._equalKeyPadButton.TopLeftCornerRadius = 1F;
            this._equalKeyPadButton.TopRightCornerRadius = 1F;
            this._equalKeyPadButton.UseVisualStyleBackColor = false;
            this._equalKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _plusKeyPadButton
            // 
            this._plusKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._plusKeyPadButton.BottomLeftCornerRadius = 1F;
            this._plusKeyPadButton.BottomRightCornerRadius = 1F;
            this._plusKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._plusKeyPadButton.FlatAppearance.BorderSize = 0;
            this._plusKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._plusKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._plusKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._plusKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._plusKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._plusKeyPadButton.GlassAlpha = 50;
            this._plusKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._plusKeyPadButton.HighlightAlpha = 150;
            this._plusKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._plusKeyPadButton.Location = new System.Drawing.Point(3, 184);
            this._plusKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._plusKeyPadButton.Name = "_plusKeyPadButton";
            this._plusKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._plusKeyPadButton.TabIndex = 62;
            this._plusKeyPadButton.Text = "+";
            this._plusKeyPadButton.TopLeftCornerRadius = 1F;
            this._plusKeyPadButton.TopRightCornerRadius = 1F;
            this._plusKeyPadButton.UseVisualStyleBackColor = false;
            this._plusKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _bSlashKeyPadButton
            // 
            this._bSlashKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._bSlashKeyPadButton.BottomLeftCornerRadius = 1F;
            this._bSlashKeyPadButton.BottomRightCornerRadius = 1F;
            this._bSlashKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._bSlashKeyPadButton.FlatAppearance.BorderSize = 0;
            this._bSlashKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._bSlashKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._bSlashKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bSlashKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._bSlashKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._bSlashKeyPadButton.GlassAlpha = 50;
            this._bSlashKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._bSlashKeyPadButton.HighlightAlpha = 150;
            this._bSlashKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._bSlashKeyPadButton.Location = new System.Drawing.Point(3, 123);
            this._bSlashKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._bSlashKeyPadButton.Name = "_bSlashKeyPadButton";
            this._bSlashKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._bSlashKeyPadButton.TabIndex = 61;
            this._bSlashKeyPadButton.Text = "\\";
            this._bSlashKeyPadButton.TopLeftCornerRadius = 1F;
            this._bSlashKeyPadButton.TopRightCornerRadius = 1F;
            this._bSlashKeyPadButton.UseVisualStyleBackColor = false;
            this._bSlashKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _tildeKeyPadButton
            // 
            this._tildeKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._tildeKeyPadButton.BottomLeftCornerRadius = 1F;
            this._tildeKeyPadButton.BottomRightCornerRadius = 1F;
            this._tildeKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._tildeKeyPadButton.FlatAppearance.BorderSize = 0;
            this._tildeKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._tildeKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._tildeKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._tildeKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
            this._tildeKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._tildeKeyPadButton.GlassAlpha = 50;
            this._tildeKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._tildeKeyPadButton.HighlightAlpha = 150;
            this._tildeKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._tildeKeyPadButton.Location = new System.Drawing.Point(3, 1);
            this._tildeKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._tildeKeyPadButton.Name = "_tildeKeyPadButton";
            this._tildeKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._tildeKeyPadButton.TabIndex = 77;
            this._tildeKeyPadButton.Text = "~";
            this._tildeKeyPadButton.TopLeftCornerRadius = 1F;
            this._tildeKeyPadButton.TopRightCornerRadius = 1F;
            this._tildeKeyPadButton.UseVisualStyleBackColor = false;
            this._tildeKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _fSlashKeyPadButton
            // 
            this._fSlashKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fSlashKeyPadButton.BottomLeftCornerRadius = 1F;
            this._fSlashKeyPadButton.BottomRightCornerRadius = 1F;
            this._fSlashKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._fSlashKeyPadButton.FlatAppearance.BorderSize = 0;
            this._fSlashKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._fSlashKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._fSlashKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._fSlashKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._fSlashKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._fSlashKeyPadButton.GlassAlpha = 50;
            this._fSlashKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fSlashKeyPadButton.HighlightAlpha = 150;
            this._fSlashKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._fSlashKeyPadButton.Location = new System.Drawing.Point(735, 1);
            this._fSlashKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._fSlashKeyPadButton.Name = "_fSlashKeyPadButton";
            this._fSlashKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._fSlashKeyPadButton.TabIndex = 76;
            this._fSlashKeyPadButton.Text = "/";
            this._fSlashKeyPadButton.TopLeftCornerRadius = 1F;
            this._fSlashKeyPadButton.TopRightCornerRadius = 1F;
            this._fSlashKeyPadButton.UseVisualStyleBackColor = false;
            this._fSlashKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _semiColonKeyPadButton
            // 
            this._semiColonKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._semiColonKeyPadButton.BottomLeftCornerRadius = 1F;
            this._semiColonKeyPadButton.BottomRightCornerRadius = 1F;
            this._semiColonKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._semiColonKeyPadButton.FlatAppearance.BorderSize = 0;
            this._semiColonKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._semiColonKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._semiColonKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._semiColonKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._semiColonKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._semiColonKeyPadButton.GlassAlpha = 50;
            this._semiColonKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._semiColonKeyPadButton.HighlightAlpha = 150;
            this._semiColonKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._semiColonKeyPadButton.Location = new System.Drawing.Point(674, 1);
            this._semiColonKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._semiColonKeyPadButton.Name = "_semiColonKeyPadButton";
            this._semiColonKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._semiColonKeyPadButton.TabIndex = 75;
            this._semiColonKeyPadButton.Text = ";";
            this._semiColonKeyPadButton.TopLeftCornerRadius = 1F;
            this._semiColonKeyPadButton.TopRightCornerRadius = 1F;
            this._semiColonKeyPadButton.UseVisualStyleBackColor = false;
            this._semiColonKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _questionMarkKeyPadButton
            // 
            this._questionMarkKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._questionMarkKeyPadButton.BottomLeftCornerRadius = 1F;
            this._questionMarkKeyPadButton.BottomRightCornerRadius = 1F;
            this._questionMarkKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._questionMarkKeyPadButton.FlatAppearance.BorderSize = 0;
            this._questionMarkKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._questionMarkKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._questionMarkKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._questionMarkKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._questionMarkKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._questionMarkKeyPadButton.GlassAlpha = 50;
            this._questionMarkKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._questionMarkKeyPadButton.HighlightAlpha = 150;
            this._questionMarkKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._questionMarkKeyPadButton.Location = new System.Drawing.Point(552, 1);
            this._questionMarkKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._questionMarkKeyPadButton.Name = "_questionMarkKeyPadButton";
            this._questionMarkKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._questionMarkKeyPadButton.TabIndex = 74;
            this._questionMarkKeyPadButton.Text = "?";
            this._questionMarkKeyPadButton.TopLeftCornerRadius = 1F;
            this._questionMarkKeyPadButton.TopRightCornerRadius = 1F;
            this._questionMarkKeyPadButton.UseVisualStyleBackColor = false;
            this._questionMarkKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _asteriskKeyPadButton
            // 
            this._asteriskKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._asteriskKeyPadButton.BottomLeftCornerRadius = 1F;
            this._asteriskKeyPadButton.BottomRightCornerRadius = 1F;
            this._asteriskKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._asteriskKeyPadButton.FlatAppearance.BorderSize = 0;
            this._asteriskKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._asteriskKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._asteriskKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._asteriskKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._asteriskKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._asteriskKeyPadButton.GlassAlpha = 50;
            this._asteriskKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._asteriskKeyPadButton.HighlightAlpha = 150;
            this._asteriskKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._asteriskKeyPadButton.Location = new System.Drawing.Point(491, 1);
            this._asteriskKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._asteriskKeyPadButton.Name = "_asteriskKeyPadButton";
            this._asteriskKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._asteriskKeyPadButton.TabIndex = 73;
            this._asteriskKeyPadButton.Text = "*";
            this._asteriskKeyPadButton.TopLeftCornerRadius = 1F;
            this._asteriskKeyPadButton.TopRightCornerRadius = 1F;
            this._asteriskKeyPadButton.UseVisualStyleBackColor = false;
            this._asteriskKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _orKeyPadButton
            // 
            this._orKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._orKeyPadButton.BottomLeftCornerRadius = 1F;
            this._orKeyPadButton.BottomRightCornerRadius = 1F;
            this._orKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._orKeyPadButton.FlatAppearance.BorderSize = 0;
            this._orKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._orKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._orKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._orKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
            this._orKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._orKeyPadButton.GlassAlpha = 50;
            this._orKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._orKeyPadButton.HighlightAlpha = 150;
            this._orKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._orKeyPadButton.Location = new System.Drawing.Point(430, 1);
            this._orKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._orKeyPadButton.Name = "_orKeyPadButton";
            this._orKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._orKeyPadButton.TabIndex = 72;
            this._orKeyPadButton.Text = "|";
            this._orKeyPadButton.TopLeftCornerRadius = 1F;
            this._orKeyPadButton.TopRightCornerRadius = 1F;
            this._orKeyPadButton.UseVisualStyleBackColor = false;
            this._orKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _andKeyPadButton
            // 
            this._andKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._andKeyPadButton.BottomLeftCornerRadius = 1F;
            this._andKeyPadButton.BottomRightCornerRadius = 1F;
            this._andKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._andKeyPadButton.FlatAppearance.BorderSize = 0;
            this._andKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._andKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._andKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._andKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
            this._andKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._andKeyPadButton.GlassAlpha = 50;
            this._andKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._andKeyPadButton.HighlightAlpha = 150;
            this._andKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._andKeyPadButton.Location = new System.Drawing.Point(369, 1);
            this._andKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._andKeyPadButton.Name = "_andKeyPadButton";
            this._andKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._andKeyPadButton.TabIndex = 71;
            this._andKeyPadButton.Text = "&";
            this._andKeyPadButton.TopLeftCornerRadius = 1F;
            this._andKeyPadButton.TopRightCornerRadius = 1F;
            this._andKeyPadButton.UseVisualStyleBackColor = false;
            this._andKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _percentKeyPadButton
            // 
            this._percentKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._percentKeyPadButton.BottomLeftCornerRadius = 1F;
            this._percentKeyPadButton.BottomRightCornerRadius = 1F;
            this._percentKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._percentKeyPadButton.FlatAppearance.BorderSize = 0;
            this._percentKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._percentKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._percentKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._percentKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
            this._percentKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._percentKeyPadButton.GlassAlpha = 50;
            this._percentKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._percentKeyPadButton.HighlightAlpha = 150;
            this._percentKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._percentKeyPadButton.Location = new System.Drawing.Point(308, 1);
            this._percentKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._percentKeyPadButton.Name = "_percentKeyPadButton";
            this._percentKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._percentKeyPadButton.TabIndex = 70;
            this._percentKeyPadButton.Text = "%";
            this._percentKeyPadButton.TopLeftCornerRadius = 1F;
            this._percentKeyPadButton.TopRightCornerRadius = 1F;
            this._percentKeyPadButton.UseVisualStyleBackColor = false;
            this._percentKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _dollarKeyPadButton
            // 
            this._dollarKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._dollarKeyPadButton.BottomLeftCornerRadius = 1F;
            this._dollarKeyPadButton.BottomRightCornerRadius = 1F;
            this._dollarKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._dollarKeyPadButton.FlatAppearance.BorderSize = 0;
            this._dollarKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._dollarKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._dollarKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._dollarKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
            this._dollarKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._dollarKeyPadButton.GlassAlpha = 50;
            this._dollarKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._dollarKeyPadButton.HighlightAlpha = 150;
            this._dollarKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._dollarKeyPadButton.Location = new System.Drawing.Point(247, 1);
            this._dollarKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._dollarKeyPadButton.Name = "_dollarKeyPadButton";
            this._dollarKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._dollarKeyPadButton.TabIndex = 69;
            this._dollarKeyPadButton.Text = "$";
            this._dollarKeyPadButton.TopLeftCornerRadius = 1F;
            this._dollarKeyPadButton.TopRightCornerRadius = 1F;
            this._dollarKeyPadButton.UseVisualStyleBackColor = false;
            this._dollarKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _hashKeyPadButton
            // 
            this._hashKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hashKeyPadButton.BottomLeftCornerRadius = 1F;
            this._hashKeyPadButton.BottomRightCornerRadius = 1F;
            this._hashKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._hashKeyPadButton.FlatAppearance.BorderSize = 0;
            this._hashKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._hashKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._hashKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hashKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
            this._hashKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._hashKeyPadButton.GlassAlpha = 50;
            this._hashKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hashKeyPadButton.HighlightAlpha = 150;
            this._hashKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._hashKeyPadButton.Location = new System.Drawing.Point(186, 1);
            this._hashKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._hashKeyPadButton.Name = "_hashKeyPadButton";
            this._hashKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._hashKeyPadButton.TabIndex = 68;
            this._hashKeyPadButton.Text = "#";
            this._hashKeyPadButton.TopLeftCornerRadius = 1F;
            this._hashKeyPadButton.TopRightCornerRadius = 1F;
            this._hashKeyPadButton.UseVisualStyleBackColor = false;
            this._hashKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _exclamationKeyPadButton
            // 
            this._exclamationKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._exclamationKeyPadButton.BottomLeftCornerRadius = 1F;
            this._exclamationKeyPadButton.BottomRightCornerRadius = 1F;
            this._exclamationKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._exclamationKeyPadButton.FlatAppearance.BorderSize = 0;
            this._exclamationKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._exclamationKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._exclamationKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._exclamationKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
            this._exclamationKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._exclamationKeyPadButton.GlassAlpha = 50;
            this._exclamationKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._exclamationKeyPadButton.HighlightAlpha = 150;
            this._exclamationKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._exclamationKeyPadButton.Location = new System.Drawing.Point(125, 1);
            this._exclamationKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._exclamationKeyPadButton.Name = "_exclamationKeyPadButton";
            this._exclamationKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._exclamationKeyPadButton.TabIndex = 67;
            this._exclamationKeyPadButton.Text = "!";
            this._exclamationKeyPadButton.TopLeftCornerRadius = 1F;
            this._exclamationKeyPadButton.TopRightCornerRadius = 1F;
            this._exclamationKeyPadButton.UseVisualStyleBackColor = false;
            this._exclamationKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _aposKeyPadButton
            // 
            this._aposKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._aposKeyPadButton.BottomLeftCornerRadius = 1F;
            this._aposKeyPadButton.BottomRightCornerRadius = 1F;
            this._aposKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._aposKeyPadButton.FlatAppearance.BorderSize = 0;
            this._aposKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._aposKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._aposKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._aposKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96032F, System.Drawing.FontStyle.Bold);
            this._aposKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._aposKeyPadButton.GlassAlpha = 50;
            this._aposKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._aposKeyPadButton.HighlightAlpha = 150;
            this._aposKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._aposKeyPadButton.Location = new System.Drawing.Point(64, 1);
            this._aposKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._aposKeyPadButton.Name = "_aposKeyPadButton";
            this._aposKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._aposKeyPadButton.TabIndex = 66;
            this._aposKeyPadButton.Text = "`";
            this._aposKeyPadButton.TopLeftCornerRadius = 1F;
            this._aposKeyPadButton.TopRightCornerRadius = 1F;
            this._aposKeyPadButton.UseVisualStyleBackColor = false;
            this._aposKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // _caretKeyPadButton
            // 
            this._caretKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._caretKeyPadButton.BottomLeftCornerRadius = 1F;
            this._caretKeyPadButton.BottomRightCornerRadius = 1F;
            this._caretKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._caretKeyPadButton.FlatAppearance.BorderSize = 0;
            this._caretKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._caretKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._caretKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._caretKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96033F, System.Drawing.FontStyle.Bold);
            this._caretKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this._caretKeyPadButton.GlassAlpha = 50;
            this._caretKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._caretKeyPadButton.HighlightAlpha = 150;
            this._caretKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._caretKeyPadButton.Location = new System.Drawing.Point(613, 1);
            this._caretKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this._caretKeyPadButton.Name = "_caretKeyPadButton";
            this._caretKeyPadButton.Size = new System.Drawing.Size(60, 60);
            this._caretKeyPadButton.TabIndex = 65;
            this._caretKeyPadButton.Text = "^";
            this._caretKeyPadButton.TopLeftCornerRadius = 1F;
            this._caretKeyPadButton.TopRightCornerRadius = 1F;
            this._caretKeyPadButton.UseVisualStyleBackColor = false;
            this._caretKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            // 
            // POSKeyboard4Control
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._backSpaceKeyPadButton);
            this.Controls.Add(this._dotKeyPadButton);
            this.Controls.Add(this._atKeyPadButton);
            this.Controls.Add(this._sendKeyPadButton);
            this.Controls.Add(this._cancelKeyPadButton);
            this.Controls.Add(this._clearKeyPadButton);
            this.Controls.Add(this._cBraces1KeyPadButton);
            this.Controls.Add(this._cBraces2KeyPadButton);
            this.Controls.Add(this._underScoreKeyPadButton);
            this.Controls.Add(this._equalKeyPadButton);
            this.Controls.Add(this._plusKeyPadButton);
            this.Controls.Add(this._bSlashKeyPadButton);
            this.Controls.Add(this._tildeKeyPadButton);
            this.Controls.Add(this._fSlashKeyPadButton);
            this.Controls.Add(this._semiColonKeyPadButton);
            this.Controls.Add(this._questionMarkKeyPadButton);
            this.Controls.Add(this._asteriskKeyPadButton);
            this.Controls.Add(this._orKeyPadButton);
            this.Controls.Add(this._andKeyPadButton);
            this.Controls.Add(this._percentKeyPadButton);
            this.Controls.Add(this._dollarKeyPadButton);
            this.Controls.Add(this._hashKeyPadButton);
            this.Controls.Add(this._exclamationKeyPadButton);
            this.Controls.Add(this._aposKeyPadButton);
            this.Controls.Add(this._caretKeyPadButton);
            this.Controls.Add(this._comKeyPadButton);
            this.Controls.Add(this._oneKeyPadButton);
            this.Controls.Add(this._twoKeyPadButton);
            this.Controls.Add(this._threeKeyPadButton);
            this.Controls.Add(this._fourKeyPadButton);
            this.Controls.Add(this._fiveKeyPadButton);
            this.Controls.Add(this._sixKeyPadButton);
            this.Controls.Add(this._sevenKeyPadButton);
            this.Controls.Add(this._eightKeyPadButton);
            this.Controls.Add(this._nineKeyPadButton);
            this.Controls.Add(this._zeroKeyPadButton);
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
            this.MinimumSize = new System.Drawing.Size(615, 248);
            this.Name = "POSKeyboard4Control";
            this.Size = new System.Drawing.Size(804, 310);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard4Control_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
