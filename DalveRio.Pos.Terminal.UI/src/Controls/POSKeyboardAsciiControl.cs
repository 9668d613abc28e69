/*
 * An on-screen keyboard control made of KeypadButton instances at fixed pixel positions, with
 * every press forwarded to the host as one event. The constructor first builds the buttons, then
 * calls AddValuesToButtons, which uses GetAsciiValuesFromXML to read Configurable_keys.xml and
 * sets captions on the three letter rows and enables them. It then gives each button the key value
 * it will report. Every button's KeyDown, and the control's own KeyDown, go to one handler that
 * raises KeyClick, so the host subscribes once and tells keys apart by KeyCode. The parsed rows
 * are also kept in a static list that all instances share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;
using System.IO;
using System.Text;
using System.Xml;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    /// <summary>
    /// Buttons sit on a 61-pixel grid (60-pixel keys plus a 1-pixel gap, for example x = 3, 64,
    /// 125, …). AutoScaleMode is None, so the layout is not rescaled for the system font or DPI.
    /// </summary>
    public class POSKeyboardASCIIControl : UserControl
    {
        /// <summary>
        /// AddValuesToButtons reaches the letter fields through row lists. A button's position in
        /// its list decides which XML place labels it, and its field name has no effect on that.
        /// </summary>
        private KeypadButton _pKeyPadButton;
        private KeypadButton _kKeyPadButton;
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
        /// <summary>
        /// The digit buttons get their captions in the designer and are never touched by the XML
        /// configuration, so they are always enabled and labeled.
        /// </summary>
        private KeypadButton _nineKeyPadButton;
        private KeypadButton _eightKeyPadButton;
        private KeypadButton _sevenKeyPadButton;
        private KeypadButton _sixKeyPadButton;
        private KeypadButton _fiveKeyPadButton;
        private KeypadButton _fourKeyPadButton;
        private KeypadButton _threeKeyPadButton;
        private KeypadButton _twoKeyPadButton;
        private KeypadButton _oneKeyPadButton;
        private KeypadButton _zeroKeyPadButton;
        /// <summary>
        /// Backspace and send are 121 pixels wide, two grid cells including the gap, so they fill
        /// the space of two keys in the right-hand column.
        /// </summary>
        private KeypadButton _backSpaceKeyPadButton;
        /// <summary>
        /// The dot button is place 9 of row 3. Like the equal button, it starts disabled and
        /// without a caption until the file lists that place.
        /// </summary>
        private KeypadButton _dotKeyPadButton;
        private KeypadButton _atKeyPadButton;
        private KeypadButton _sendKeyPadButton;
        private KeypadButton _cancelKeyPadButton;
        private KeypadButton _clearKeyPadButton;
        private KeypadButton _cBraces1KeyPadButton;
        private KeypadButton _cBraces2KeyPadButton;
        private KeypadButton _underScoreKeyPadButton;
        private KeypadButton _equalKeyPadButton;
        private KeypadButton _plusKeyPadButton;
        private KeypadButton _bSlashKeyPadButton;
        private KeypadButton _tildeKeyPadButton;
        private KeypadButton _fSlashKeyPadButton;
        private KeypadButton _semiColonKeyPadButton;
        private KeypadButton _questionMarkKeyPadButton;
        private KeypadButton _asteriskKeyPadButton;
        private KeypadButton _orKeyPadButton;
        private KeypadButton _andKeyPadButton;
        private KeypadButton _percentKeyPadButton;
        private KeypadButton _dollarKeyPadButton;
        private KeypadButton _hashKeyPadButton;
        private KeypadButton _exclamationKeyPadButton;
        private KeypadButton _aposKeyPadButton;
        private KeypadButton _caretKeyPadButton;
        private KeypadButton _comKeyPadButton;

        public POSKeyboardASCIIControl()
        {
            InitializeComponent();
            // AddValuesToButtons must run after InitializeComponent, because it reads the button
            // fields that InitializeComponent creates.
            AddValuesToButtons();
            // These assignments run after AddValuesToButtons, so a configured caption never
            // changes the reported key. If the file labels row 1 place 1 as "A", _qKeyPadButton
            // still reports Keys.Q.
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
            _hyphenKeyPadButton.Keys = Keys.OemMinus;
            // The digits report numeric-keypad codes (NumPad0 to NumPad9), not the top-row D0 to
            // D9 codes. A host comparing KeyCode must use the NumPad members.
            _nineKeyPadButton.Keys = Keys.NumPad9;
            _eightKeyPadButton.Keys = Keys.NumPad8;
            _sevenKeyPadButton.Keys = Keys.NumPad7;
            _sixKeyPadButton.Keys = Keys.NumPad6;
            _fiveKeyPadButton.Keys = Keys.NumPad5;
            _fourKeyPadButton.Keys = Keys.NumPad4;
            _threeKeyPadButton.Keys = Keys.NumPad3;
            _twoKeyPadButton.Keys = Keys.NumPad2;
            _oneKeyPadButton.Keys = Keys.NumPad1;
            _zeroKeyPadButton.Keys = Keys.NumPad0;
            // The four command buttons report distinct codes: Cancel, Delete for clear, Return for
            // send and Back for backspace. The caption properties below change only their text.
            _cancelKeyPadButton.Keys = Keys.Cancel;
            _clearKeyPadButton.Keys = Keys.Delete;
            _sendKeyPadButton.Keys = Keys.Return;
            _backSpaceKeyPadButton.Keys = Keys.Back;
            // These keys use values with no named Keys member. The host receives them through
            // KeyClick and has to interpret the same numbers, so change them only together with
            // the host.
            _atKeyPadButton.Keys = (Keys)263;
            _comKeyPadButton.Keys = (Keys)261;
            _dotKeyPadButton.Keys = Keys.OemPeriod;
            _equalKeyPadButton.Keys = Keys.Oemplus;
            _hyphenKeyPadButton.Keys = Keys.OemMinus;
            _dollarKeyPadButton.Keys = (Keys)264;
            _plusKeyPadButton.Keys = (Keys)275;
            _questionMarkKeyPadButton.Keys = (Keys)265;
            _semiColonKeyPadButton.Keys = Keys.OemSemicolon;
            _tildeKeyPadButton.Keys = (Keys)266;
            _underScoreKeyPadButton.Keys = (Keys)262;
            // Slash and asterisk report the numeric-keypad operator codes Divide and Multiply, not
            // an Oem key.
            _fSlashKeyPadButton.Keys = Keys.Divide;
            _asteriskKeyPadButton.Keys = Keys.Multiply;
            _orKeyPadButton.Keys = (Keys)267;
            _andKeyPadButton.Keys = (Keys)268;
            _caretKeyPadButton.Keys = (Keys)269;
            _bSlashKeyPadButton.Keys = Keys.OemBackslash;
            _cBraces1KeyPadButton.Keys = (Keys)270;
            _cBraces2KeyPadButton.Keys = (Keys)271;
            // The backtick caption reports Oemtilde, the code of the physical backtick key. The
            // tilde button reports its own custom value instead.
            _aposKeyPadButton.Keys = Keys.Oemtilde;
            _hashKeyPadButton.Keys = (Keys)272;
            _exclamationKeyPadButton.Keys = (Keys)273;
            _percentKeyPadButton.Keys = (Keys)274;
        }

        /// <summary>
        /// This list is static, so every instance shares it, and each constructed keyboard
        /// overwrites it with its own reading of the file.
        /// </summary>
        public static List<Dictionary<int, string>> valuesFromXml = new List<Dictionary<int, string>>();
        /// <summary>
        /// The setter is write-only and reaches only direct child controls that are GlassButton
        /// instances.
        /// </summary>
        public bool ShowMouseOverEffects
        {
            set
            {
                foreach (Control control in Controls)
                {
                    // The is test also matches any subclass of GlassButton. Controls nested inside
                    // another child are not visited, because only the direct Controls collection
                    // is iterated.
                    if (control is GlassButton) ((GlassButton)control).ShowMouseOverEffects = value;
                }
            }
        }

        /// <summary>
        /// Setting this caption does not change the key code the cancel button sends.
        /// </summary>
        public string CancelText
        {
            set { _cancelKeyPadButton.Text = value; }
            get { return _cancelKeyPadButton.Text; }
        }

        /// <summary>
        /// Text of the button that reports Keys.Return. Its designer caption is Send.
        /// </summary>
        public string EnterText
        {
            set { _sendKeyPadButton.Text = value; }
            get { return _sendKeyPadButton.Text; }
        }

        /// <summary>
        /// Text of the button that reports Keys.Delete. Its designer caption is Clear.
        /// </summary>
        public string ClearText
        {
            set { _clearKeyPadButton.Text = value; }
            get { return _clearKeyPadButton.Text; }
        }

        /// <summary>
        /// This event is raised for every key press on the keyboard. The host reads e.KeyCode to
        /// tell the keys apart.
        /// </summary>
        public event KeyEventHandler KeyClick;

        /// <summary>
        /// Every button's KeyDown and the control's own KeyDown feed this handler. The sender is
        /// the originating button or the control, not always this keyboard.
        /// </summary>
        private void POSKeyboardASCIIControl_KeyDown(object sender, KeyEventArgs e)
        {
            // With no subscriber the press is dropped. The same KeyEventArgs instance goes to the
            // host, so a Handled flag the host sets is visible to the raising control after this
            // returns.
            if (KeyClick != null) KeyClick(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // The buttons are child controls, so base.Dispose disposes them. The components
            // container only matters if something was added to it.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// This reads Button elements by their row and place attributes and returns exactly three
        /// dictionaries, one for each of rows 1 to 3, including empty ones.
        /// </summary>
        public List<Dictionary<int, string>> GetAsciiValuesFromXML()
        {
            var xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            xmlDoc.XmlResolver = null;
            // The relative file name resolves against the process working directory. A missing
            // file yields an empty list, so no letter button gets configured.
            if (!File.Exists("Configurable_keys.xml")) return new List<Dictionary<int, string>>();
            // Read errors here are not caught. When this runs from the constructor, they propagate
            // out of it and the control is not created.
            var xmlDataOrig = File.ReadAllBytes("Configurable_keys.xml");
            // The parser reads the raw bytes, so a byte order mark or the encoding the XML
            // declaration names is honoured.
            // A malformed file is swallowed here. The document stays empty, no Button elements are
            // found, and three empty rows come back.
            try
            {
                xmlDoc.Load(new MemoryStream(xmlDataOrig));
            }
            catch (XmlException) { }
            // The queries below run on a deep clone, and the loaded document is not used again.
            var xmlDocCopy = (XmlDocument)xmlDoc.CloneNode(true);

            Dictionary<int, string> row1 = new Dictionary<int, string>();
            Dictionary<int, string> row2 = new Dictionary<int, string>();
            Dictionary<int, string> row3 = new Dictionary<int, string>();
            // GetElementsByTagName matches Button elements at any depth, in document order,
            // whatever their parent is.
            var elements = xmlDocCopy.GetElementsByTagName("Button");
            foreach (XmlNode item in elements)
            {
                // A Button element without a row attribute throws NullReferenceException, and a
                // non-numeric value throws FormatException. Rows other than 1 to 3 are skipped
                // silently.
                var columnNumber = int.Parse(item.Attributes["row"].Value);
                switch (columnNumber)
                {
                    // Example: <Button row="2" place="3"> d </Button> goes to case 2 and stores
                    // row2[3] = "d" after trimming the surrounding spaces.
                    case 1:
                        // Dictionary.Add throws ArgumentException when the same place appears
                        // twice in one row. A missing place attribute throws just as the row check
                        // does.
                        row1.Add(int.Parse(item.Attributes["place"].Value), item.InnerText.Trim());
                        break;
                    case 2:
                        row2.Add(int.Parse(item.Attributes["place"].Value), item.InnerText.Trim());
                        break;
                    case 3:
                        row3.Add(int.Parse(item.Attributes["place"].Value), item.InnerText.Trim());
                        break;
                }
            }
            List<Dictionary<int, string>> valueFromXml = new List<Dictionary<int, string>> { row1, row2, row3 };
            return valueFromXml;


        }
        /// <summary>
        /// This sets the caption of each letter button from the XML file and enables only the
        /// buttons the file lists.
        /// </summary>
        public void AddValuesToButtons()
        {
            // Each list runs left to right in screen order (Q at x 64 through P at x 613). Place N
            // in the file is therefore the Nth key from the left of that row.
            var Row1Buttons = new List<KeypadButton>() { _qKeyPadButton, _wKeyPadButton, _eKeyPadButton, _rKeyPadButton, _tKeyPadButton, _yKeyPadButton, _uKeyPadButton, _iKeyPadButton, _oKeyPadButton, _pKeyPadButton };
            var Row2Buttons = new List<KeypadButton>() { _aKeyPadButton, _sKeyPadButton, _dKeyPadButton, _fKeyPadButton, _gKeyPadButton, _hKeyPadButton, _jKeyPadButton, _kKeyPadButton, _lKeyPadButton };
            // Place 1 of row 3 is the equal button, not Z. That button has no designer text, so it
            // stays blank unless the file configures it.
            var Row3Buttons = new List<KeypadButton>() { _equalKeyPadButton, _zKeyPadButton, _xKeyPadButton, _cKeyPadButton, _vKeyPadButton, _bKeyPadButton, _nKeyPadButton, _mKeyPadButton, _dotKeyPadButton };
            var ListListButtons = new List<List<KeypadButton>>() { Row1Buttons, Row2Buttons, Row3Buttons };
            valuesFromXml = GetAsciiValuesFromXML();
            // The row index follows the list order row1, row2, row3, so the three dictionaries map
            // to the three button rows in that order.
            var row = -1;
            foreach (var item in valuesFromXml)
            {
                row++;
                // Each key in a row's dictionary is a distinct place, so each entry writes to a
                // different button and the enumeration order does not change the result.
                foreach (var place in item)
                {

                    // Places are 1-based. Place 0, or a place past the end of its row (10 buttons
                    // in row 1, 9 in rows 2 and 3), throws ArgumentOutOfRangeException. For
                    // example, row 2 place 3 maps to index 2, which is _dKeyPadButton.
                    ListListButtons[row][place.Key-1].Text = place.Value;
                    // Only positions listed in the file become enabled. Every other letter button
                    // keeps the designer setting, which leaves it disabled and unlabeled.
                    ListListButtons[row][place.Key-1].Visible = true;
                    // An element with no inner text still enables its button, with an empty
                    // caption. Buttons already enabled in the designer stay enabled whether or not
                    // they are listed.
                    ListListButtons[row][place.Key-1].Enabled = true;
                }
              

            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this._pKeyPadButton.Enabled = false;
            this._pKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._pKeyPadButton.FlatAppearance.BorderSize = 0;
            this._pKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._pKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._pKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._pKeyPadButton.TopLeftCornerRadius = 1F;
            this._pKeyPadButton.TopRightCornerRadius = 1F;
            this._pKeyPadButton.UseVisualStyleBackColor = false;
            this._pKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _kKeyPadButton
            // 
            this._kKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._kKeyPadButton.BottomLeftCornerRadius = 1F;
            this._kKeyPadButton.BottomRightCornerRadius = 1F;
            this._kKeyPadButton.Enabled = false;
            this._kKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._kKeyPadButton.FlatAppearance.BorderSize = 0;
            this._kKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._kKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._kKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._kKeyPadButton.TopLeftCornerRadius = 1F;
            this._kKeyPadButton.TopRightCornerRadius = 1F;
            this._kKeyPadButton.UseVisualStyleBackColor = false;
            this._kKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _qKeyPadButton
            // 
            this._qKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._qKeyPadButton.BottomLeftCornerRadius = 1F;
            this._qKeyPadButton.BottomRightCornerRadius = 1F;
            this._qKeyPadButton.Enabled = false;
            this._qKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._qKeyPadButton.FlatAppearance.BorderSize = 0;
            this._qKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._qKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._qKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._qKeyPadButton.TopLeftCornerRadius = 1F;
            this._qKeyPadButton.TopRightCornerRadius = 1F;
            this._qKeyPadButton.UseVisualStyleBackColor = false;
            this._qKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _wKeyPadButton
            // 
            this._wKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._wKeyPadButton.BottomLeftCornerRadius = 1F;
            this._wKeyPadButton.BottomRightCornerRadius = 1F;
            this._wKeyPadButton.Enabled = false;
            this._wKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._wKeyPadButton.FlatAppearance.BorderSize = 0;
            this._wKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._wKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._wKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._wKeyPadButton.TopLeftCornerRadius = 1F;
            this._wKeyPadButton.TopRightCornerRadius = 1F;
            this._wKeyPadButton.UseVisualStyleBackColor = false;
            this._wKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _eKeyPadButton
            // 
            this._eKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._eKeyPadButton.BottomLeftCornerRadius = 1F;
            this._eKeyPadButton.BottomRightCornerRadius = 1F;
            this._eKeyPadButton.Enabled = false;
            this._eKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._eKeyPadButton.FlatAppearance.BorderSize = 0;
            this._eKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._eKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._eKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._eKeyPadButton.TopLeftCornerRadius = 1F;
            this._eKeyPadButton.TopRightCornerRadius = 1F;
            this._eKeyPadButton.UseVisualStyleBackColor = false;
            this._eKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _rKeyPadButton
            // 
            this._rKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._rKeyPadButton.BottomLeftCornerRadius = 1F;
            this._rKeyPadButton.BottomRightCornerRadius = 1F;
            this._rKeyPadButton.Enabled = false;
            this._rKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._rKeyPadButton.FlatAppearance.BorderSize = 0;
            this._rKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._rKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._rKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._rKeyPadButton.TopLeftCornerRadius = 1F;
            this._rKeyPadButton.TopRightCornerRadius = 1F;
            this._rKeyPadButton.UseVisualStyleBackColor = false;
            this._rKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _tKeyPadButton
            // 
            this._tKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._tKeyPadButton.BottomLeftCornerRadius = 1F;
            this._tKeyPadButton.BottomRightCornerRadius = 1F;
            this._tKeyPadButton.Enabled = false;
            this._tKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._tKeyPadButton.FlatAppearance.BorderSize = 0;
            this._tKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._tKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._tKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._tKeyPadButton.TopLeftCornerRadius = 1F;
            this._tKeyPadButton.TopRightCornerRadius = 1F;
            this._tKeyPadButton.UseVisualStyleBackColor = false;
            this._tKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _yKeyPadButton
            // 
            this._yKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._yKeyPadButton.BottomLeftCornerRadius = 1F;
            this._yKeyPadButton.BottomRightCornerRadius = 1F;
            this._yKeyPadButton.Enabled = false;
            this._yKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._yKeyPadButton.FlatAppearance.BorderSize = 0;
            this._yKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._yKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._yKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._yKeyPadButton.TopLeftCornerRadius = 1F;
            this._yKeyPadButton.TopRightCornerRadius = 1F;
            this._yKeyPadButton.UseVisualStyleBackColor = false;
            this._yKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _uKeyPadButton
            // 
            this._uKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._uKeyPadButton.BottomLeftCornerRadius = 1F;
            this._uKeyPadButton.BottomRightCornerRadius = 1F;
            this._uKeyPadButton.Enabled = false;
            this._uKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._uKeyPadButton.FlatAppearance.BorderSize = 0;
            this._uKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._uKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._uKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._uKeyPadButton.TopLeftCornerRadius = 1F;
            this._uKeyPadButton.TopRightCornerRadius = 1F;
            this._uKeyPadButton.UseVisualStyleBackColor = false;
            this._uKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _iKeyPadButton
            // 
            this._iKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._iKeyPadButton.BottomLeftCornerRadius = 1F;
            this._iKeyPadButton.BottomRightCornerRadius = 1F;
            this._iKeyPadButton.Enabled = false;
            this._iKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._iKeyPadButton.FlatAppearance.BorderSize = 0;
            this._iKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._iKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._iKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._iKeyPadButton.TopLeftCornerRadius = 1F;
            this._iKeyPadButton.TopRightCornerRadius = 1F;
            this._iKeyPadButton.UseVisualStyleBackColor = false;
            this._iKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _oKeyPadButton
            // 
            this._oKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._oKeyPadButton.BottomLeftCornerRadius = 1F;
            this._oKeyPadButton.BottomRightCornerRadius = 1F;
            this._oKeyPadButton.Enabled = false;
            this._oKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._oKeyPadButton.FlatAppearance.BorderSize = 0;
            this._oKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._oKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._oKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._oKeyPadButton.TopLeftCornerRadius = 1F;
            this._oKeyPadButton.TopRightCornerRadius = 1F;
            this._oKeyPadButton.UseVisualStyleBackColor = false;
            this._oKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _aKeyPadButton
            // 
            this._aKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._aKeyPadButton.BottomLeftCornerRadius = 1F;
            this._aKeyPadButton.BottomRightCornerRadius = 1F;
            this._aKeyPadButton.Enabled = false;
            this._aKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._aKeyPadButton.FlatAppearance.BorderSize = 0;
            this._aKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._aKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._aKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._aKeyPadButton.TopLeftCornerRadius = 1F;
            this._aKeyPadButton.TopRightCornerRadius = 1F;
            this._aKeyPadButton.UseVisualStyleBackColor = false;
            this._aKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _sKeyPadButton
            // 
            this._sKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sKeyPadButton.BottomLeftCornerRadius = 1F;
            this._sKeyPadButton.BottomRightCornerRadius = 1F;
            this._sKeyPadButton.Enabled = false;
            this._sKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._sKeyPadButton.FlatAppearance.BorderSize = 0;
            this._sKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._sKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._sKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._sKeyPadButton.TopLeftCornerRadius = 1F;
            this._sKeyPadButton.TopRightCornerRadius = 1F;
            this._sKeyPadButton.UseVisualStyleBackColor = false;
            this._sKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _dKeyPadButton
            // 
            this._dKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._dKeyPadButton.BottomLeftCornerRadius = 1F;
            this._dKeyPadButton.BottomRightCornerRadius = 1F;
            this._dKeyPadButton.Enabled = false;
            this._dKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._dKeyPadButton.FlatAppearance.BorderSize = 0;
            this._dKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._dKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._dKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._dKeyPadButton.TopLeftCornerRadius = 1F;
            this._dKeyPadButton.TopRightCornerRadius = 1F;
            this._dKeyPadButton.UseVisualStyleBackColor = false;
            this._dKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _lKeyPadButton
            // 
            this._lKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._lKeyPadButton.BottomLeftCornerRadius = 1F;
            this._lKeyPadButton.BottomRightCornerRadius = 1F;
            this._lKeyPadButton.Enabled = false;
            this._lKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._lKeyPadButton.FlatAppearance.BorderSize = 0;
            this._lKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._lKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._lKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._lKeyPadButton.TopLeftCornerRadius = 1F;
            this._lKeyPadButton.TopRightCornerRadius = 1F;
            this._lKeyPadButton.UseVisualStyleBackColor = false;
            this._lKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _fKeyPadButton
            // 
            this._fKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fKeyPadButton.BottomLeftCornerRadius = 1F;
            this._fKeyPadButton.BottomRightCornerRadius = 1F;
            this._fKeyPadButton.Enabled = false;
            this._fKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._fKeyPadButton.FlatAppearance.BorderSize = 0;
            this._fKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._fKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._fKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._fKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96031F, System.Drawing.FontStyle.Bold);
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
            this._fKeyPadButton.Text = "\r\n";
            this._fKeyPadButton.TopLeftCornerRadius = 1F;
            this._fKeyPadButton.TopRightCornerRadius = 1F;
            this._fKeyPadButton.UseVisualStyleBackColor = false;
            this._fKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _gKeyPadButton
            // 
            this._gKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._gKeyPadButton.BottomLeftCornerRadius = 1F;
            this._gKeyPadButton.BottomRightCornerRadius = 1F;
            this._gKeyPadButton.Enabled = false;
            this._gKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._gKeyPadButton.FlatAppearance.BorderSize = 0;
            this._gKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._gKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._gKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._gKeyPadButton.TopLeftCornerRadius = 1F;
            this._gKeyPadButton.TopRightCornerRadius = 1F;
            this._gKeyPadButton.UseVisualStyleBackColor = false;
            this._gKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _hKeyPadButton
            // 
            this._hKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hKeyPadButton.BottomLeftCornerRadius = 1F;
            this._hKeyPadButton.BottomRightCornerRadius = 1F;
            this._hKeyPadButton.Enabled = false;
            this._hKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._hKeyPadButton.FlatAppearance.BorderSize = 0;
            this._hKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._hKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._hKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96031F, System.Drawing.FontStyle.Bold);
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
            this._hKeyPadButton.Text = "\r\n";
            this._hKeyPadButton.TopLeftCornerRadius = 1F;
            this._hKeyPadButton.TopRightCornerRadius = 1F;
            this._hKeyPadButton.UseVisualStyleBackColor = false;
            this._hKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _jKeyPadButton
            // 
            this._jKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._jKeyPadButton.BottomLeftCornerRadius = 1F;
            this._jKeyPadButton.BottomRightCornerRadius = 1F;
            this._jKeyPadButton.Enabled = false;
            this._jKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._jKeyPadButton.FlatAppearance.BorderSize = 0;
            this._jKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._jKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._jKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._jKeyPadButton.TopLeftCornerRadius = 1F;
            this._jKeyPadButton.TopRightCornerRadius = 1F;
            this._jKeyPadButton.UseVisualStyleBackColor = false;
            this._jKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._hyphenKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96031F, System.Drawing.FontStyle.Bold);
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
            this._hyphenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _mKeyPadButton
            // 
            this._mKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._mKeyPadButton.BottomLeftCornerRadius = 1F;
            this._mKeyPadButton.BottomRightCornerRadius = 1F;
            this._mKeyPadButton.Enabled = false;
            this._mKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._mKeyPadButton.FlatAppearance.BorderSize = 0;
            this._mKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._mKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._mKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._mKeyPadButton.TopLeftCornerRadius = 1F;
            this._mKeyPadButton.TopRightCornerRadius = 1F;
            this._mKeyPadButton.UseVisualStyleBackColor = false;
            this._mKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _nKeyPadButton
            // 
            this._nKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._nKeyPadButton.BottomLeftCornerRadius = 1F;
            this._nKeyPadButton.BottomRightCornerRadius = 1F;
            this._nKeyPadButton.Enabled = false;
            this._nKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._nKeyPadButton.FlatAppearance.BorderSize = 0;
            this._nKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._nKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._nKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._nKeyPadButton.TopLeftCornerRadius = 1F;
            this._nKeyPadButton.TopRightCornerRadius = 1F;
            this._nKeyPadButton.UseVisualStyleBackColor = false;
            this._nKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _bKeyPadButton
            // 
            this._bKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._bKeyPadButton.BottomLeftCornerRadius = 1F;
            this._bKeyPadButton.BottomRightCornerRadius = 1F;
            this._bKeyPadButton.Enabled = false;
            this._bKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._bKeyPadButton.FlatAppearance.BorderSize = 0;
            this._bKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._bKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._bKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._bKeyPadButton.TopLeftCornerRadius = 1F;
            this._bKeyPadButton.TopRightCornerRadius = 1F;
            this._bKeyPadButton.UseVisualStyleBackColor = false;
            this._bKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _vKeyPadButton
            // 
            this._vKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._vKeyPadButton.BottomLeftCornerRadius = 1F;
            this._vKeyPadButton.BottomRightCornerRadius = 1F;
            this._vKeyPadButton.Enabled = false;
            this._vKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._vKeyPadButton.FlatAppearance.BorderSize = 0;
            this._vKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._vKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._vKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._vKeyPadButton.TopLeftCornerRadius = 1F;
            this._vKeyPadButton.TopRightCornerRadius = 1F;
            this._vKeyPadButton.UseVisualStyleBackColor = false;
            this._vKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _cKeyPadButton
            // 
            this._cKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cKeyPadButton.BottomLeftCornerRadius = 1F;
            this._cKeyPadButton.BottomRightCornerRadius = 1F;
            this._cKeyPadButton.Enabled = false;
            this._cKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._cKeyPadButton.FlatAppearance.BorderSize = 0;
            this._cKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._cKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._cKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._cKeyPadButton.TopLeftCornerRadius = 1F;
            this._cKeyPadButton.TopRightCornerRadius = 1F;
            this._cKeyPadButton.UseVisualStyleBackColor = false;
            this._cKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _xKeyPadButton
            // 
            this._xKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._xKeyPadButton.BottomLeftCornerRadius = 1F;
            this._xKeyPadButton.BottomRightCornerRadius = 1F;
            this._xKeyPadButton.Enabled = false;
            this._xKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._xKeyPadButton.FlatAppearance.BorderSize = 0;
            this._xKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._xKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._xKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._xKeyPadButton.TopLeftCornerRadius = 1F;
            this._xKeyPadButton.TopRightCornerRadius = 1F;
            this._xKeyPadButton.UseVisualStyleBackColor = false;
            this._xKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _zKeyPadButton
            // 
            this._zKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._zKeyPadButton.BottomLeftCornerRadius = 1F;
            this._zKeyPadButton.BottomRightCornerRadius = 1F;
            this._zKeyPadButton.Enabled = false;
            this._zKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._zKeyPadButton.FlatAppearance.BorderSize = 0;
            this._zKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._zKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._zKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
            this._zKeyPadButton.TopLeftCornerRadius = 1F;
            this._zKeyPadButton.TopRightCornerRadius = 1F;
            this._zKeyPadButton.UseVisualStyleBackColor = false;
            this._zKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._nineKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._nineKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._eightKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._eightKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._sevenKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._sevenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._sixKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._sixKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._fiveKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._fiveKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._fourKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._fourKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._threeKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._threeKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._twoKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._twoKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._oneKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._oneKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._zeroKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96031F, System.Drawing.FontStyle.Bold);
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
            this._zeroKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._backSpaceKeyPadButton.Font = new System.Drawing.Font("Arial", 11.28027F, System.Drawing.FontStyle.Bold);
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
            this._backSpaceKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _dotKeyPadButton
            // 
            this._dotKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._dotKeyPadButton.BottomLeftCornerRadius = 1F;
            this._dotKeyPadButton.BottomRightCornerRadius = 1F;
            this._dotKeyPadButton.Enabled = false;
            this._dotKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._dotKeyPadButton.FlatAppearance.BorderSize = 0;
            this._dotKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._dotKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._dotKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._dotKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._dotKeyPadButton.TopLeftCornerRadius = 1F;
            this._dotKeyPadButton.TopRightCornerRadius = 1F;
            this._dotKeyPadButton.UseVisualStyleBackColor = false;
            this._dotKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._comKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._comKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._atKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._atKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._sendKeyPadButton.Font = new System.Drawing.Font("Arial", 11.28027F, System.Drawing.FontStyle.Bold);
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
            this._sendKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._cancelKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96031F, System.Drawing.FontStyle.Bold);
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
            this._cancelKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._clearKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._clearKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._cBraces1KeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._cBraces1KeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._cBraces2KeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._cBraces2KeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._underScoreKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._underScoreKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // _equalKeyPadButton
            // 
            this._equalKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._equalKeyPadButton.BottomLeftCornerRadius = 1F;
            this._equalKeyPadButton.BottomRightCornerRadius = 1F;
            this._equalKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._equalKeyPadButton.FlatAppearance.BorderSize = 0;
            this._equalKeyPadButton.Enabled = false;
            this._equalKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._equalKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._equalKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._equalKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._equalKeyPadButton.TopLeftCornerRadius = 1F;
            this._equalKeyPadButton.TopRightCornerRadius = 1F;
            this._equalKeyPadButton.UseVisualStyleBackColor = false;
            this._equalKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._plusKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._plusKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._bSlashKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._bSlashKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._tildeKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._tildeKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._fSlashKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._fSlashKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._semiColonKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._semiColonKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._questionMarkKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._questionMarkKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._asteriskKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._asteriskKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._orKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._orKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._andKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._andKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._percentKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._percentKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._dollarKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._dollarKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._hashKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._hashKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._exclamationKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._exclamationKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._aposKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96029F, System.Drawing.FontStyle.Bold);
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
            this._aposKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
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
            this._caretKeyPadButton.Font = new System.Drawing.Font("Arial", 11.9603F, System.Drawing.FontStyle.Bold);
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
            this._caretKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            // 
            // POSKeyboardASCIIControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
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
            this.Name = "POSKeyboardASCIIControl";
            this.Size = new System.Drawing.Size(804, 310);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboardASCIIControl_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
