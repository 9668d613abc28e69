/*
 * A fixed-size on-screen keypad of fifteen buttons: digits, a double zero, cancel, clear,
 * backspace and send. InitializeComponent creates and places the buttons. It routes every button's
 * KeyDown, and the control's own, to one handler that re-raises it as KeyClick. The constructor
 * then gives each button a Keys value, which only works once the buttons exist. A few properties
 * pass label text and a mouse-over setting straight through to the buttons.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;
using Keys = System.Windows.Forms.Keys;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public class POSKeypad2Control : UserControl
    {
        public POSKeypad2Control()
        {
            // This must come first, because the button fields are null until it runs and the Keys
            // assignments below would throw NullReferenceException.
            InitializeComponent();
            _cancelKeyPadButton.Keys = Keys.Cancel;
            // The double-zero key sends D0, as the keyboards do, apart from the zero key's NumPad0.
            _hundredsKeyPadButton.Keys = Keys.D0;
            _enterKeyPadButton.Keys = Keys.Return;
            _backKeyPadButton.Keys = Keys.Back;
            // The clear key is reported as Delete and the cancel key as Cancel, so a host must map
            // those codes to its own actions.
            _clearKeyPadButton.Keys = Keys.Delete;
            // NumPad0 to NumPad9 are consecutive Keys values, so a key code minus Keys.NumPad0
            // gives the digit; for example, NumPad7 minus NumPad0 is 7.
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
        /// Write-only; it applies the same value to all fifteen keys.
        /// </summary>
        public bool ShowMouseOverEffects
        {
            set
            {
                // The control keeps no copy of the value; the buttons are the only place it is
                // stored.
                _cancelKeyPadButton.ShowMouseOverEffects = value;
                _hundredsKeyPadButton.ShowMouseOverEffects = value;
                _enterKeyPadButton.ShowMouseOverEffects = value;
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
        /// These three properties read and write the button Text directly, so a value set here
        /// replaces the default labels CANCEL, SEND and CLEAR. The double-zero, backspace and digit
        /// labels have no such property.
        /// </summary>
        public string CancelText
        {
            get { return _cancelKeyPadButton.Text; }
            set { _cancelKeyPadButton.Text = value; }
        }

        public string EnterText
        {
            get { return _enterKeyPadButton.Text; }
            set { _enterKeyPadButton.Text = value; }
        }

        public string ClearText
        {
            get { return _clearKeyPadButton.Text; }
            set { _clearKeyPadButton.Text = value; }
        }

        /// <summary>
        /// Raised once per KeyDown on any key; it is the only way key presses leave this control.
        /// </summary>
        public event KeyEventHandler KeyClick;

        /// <summary>
        /// Every button and the control itself route their KeyDown here, so sender is the pressed
        /// button and not always this control.
        /// </summary>
        private void POSKeypad2Control_KeyDown(object sender, KeyEventArgs e)
        {
            // With no subscriber the press is dropped without error.
            if (KeyClick != null)
            {
                // sender and e pass through unchanged, so subscribers see exactly what the button
                // or the control raised.
                KeyClick(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the child buttons held in Controls, so these fields need
            // no separate cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The size is fixed at 252x248 by equal minimum and maximum sizes. Keys are 60 wide, or 65
        /// in the right column, spaced 61 apart. The send key's height of 121 spans two rows (60 +
        /// 1 + 60).
        /// </summary>
        private void InitializeComponent()
        {
            _clearKeyPadButton = new KeypadButton();
            _nineKeyPadButton = new KeypadButton();
            _eightKeyPadButton = new KeypadButton();
            _sevenKeyPadButton = new KeypadButton();
            _backKeyPadButton = new KeypadButton();
            _sixKeyPadButton = new KeypadButton();
            _fiveKeyPadButton = new KeypadButton();
            _fourKeyPadButton = new KeypadButton();
            _threeKeyPadButton = new KeypadButton();
            _twoKeyPadButton = new KeypadButton();
            _oneKeyPadButton = new KeypadButton();
            _enterKeyPadButton = new KeypadButton();
            _hundredsKeyPadButton = new KeypadButton();
            _zeroKeyPadButton = new KeypadButton();
            _cancelKeyPadButton = new KeypadButton();
            SuspendLayout();
            //
            // _clearKeyPadButton
            //
            _clearKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _clearKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _clearKeyPadButton.BottomLeftCornerRadius = 1F;
            _clearKeyPadButton.BottomRightCornerRadius = 1F;
            _clearKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _clearKeyPadButton.FlatAppearance.BorderSize = 0;
            _clearKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _clearKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _clearKeyPadButton.FlatStyle = FlatStyle.Flat;
            _clearKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _clearKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _clearKeyPadButton.GlassAlpha = 50;
            _clearKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _clearKeyPadButton.HighlightAlpha = 150;
            _clearKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _clearKeyPadButton.Location = new System.Drawing.Point(185, 2);
            _clearKeyPadButton.Margin = new Padding(2);
            _clearKeyPadButton.Name = "_clearKeyPadButton";
            _clearKeyPadButton.Size = new System.Drawing.Size(65, 60);
            _clearKeyPadButton.TabIndex = 11;
            _clearKeyPadButton.Text = "CLEAR";
            _clearKeyPadButton.TopLeftCornerRadius = 1F;
            _clearKeyPadButton.TopRightCornerRadius = 1F;
            _clearKeyPadButton.UseVisualStyleBackColor = false;
            _clearKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _nineKeyPadButton
            //
            _nineKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _nineKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _nineKeyPadButton.BottomLeftCornerRadius = 1F;
            _nineKeyPadButton.BottomRightCornerRadius = 1F;
            _nineKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _nineKeyPadButton.FlatAppearance.BorderSize = 0;
            _nineKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _nineKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _nineKeyPadButton.FlatStyle = FlatStyle.Flat;
            _nineKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _nineKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _nineKeyPadButton.GlassAlpha = 50;
            _nineKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _nineKeyPadButton.HighlightAlpha = 150;
            _nineKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _nineKeyPadButton.Location = new System.Drawing.Point(124, 2);
            _nineKeyPadButton.Margin = new Padding(2);
            _nineKeyPadButton.Name = "_nineKeyPadButton";
            _nineKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _nineKeyPadButton.TabIndex = 10;
            _nineKeyPadButton.Text = "9";
            _nineKeyPadButton.TopLeftCornerRadius = 1F;
            _nineKeyPadButton.TopRightCornerRadius = 1F;
            _nineKeyPadButton.UseVisualStyleBackColor = false;
            _nineKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _eightKeyPadButton
            //
            _eightKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _eightKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _eightKeyPadButton.BottomLeftCornerRadius = 1F;
            _eightKeyPadButton.BottomRightCornerRadius = 1F;
            _eightKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _eightKeyPadButton.FlatAppearance.BorderSize = 0;
            _eightKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _eightKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _eightKeyPadButton.FlatStyle = FlatStyle.Flat;
            _eightKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _eightKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _eightKeyPadButton.GlassAlpha = 50;
            _eightKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _eightKeyPadButton.HighlightAlpha = 150;
            _eightKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _eightKeyPadButton.Location = new System.Drawing.Point(63, 2);
            _eightKeyPadButton.Margin = new Padding(2);
            _eightKeyPadButton.Name = "_eightKeyPadButton";
            _eightKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _eightKeyPadButton.TabIndex = 9;
            _eightKeyPadButton.Text = "8";
            _eightKeyPadButton.TopLeftCornerRadius = 1F;
            _eightKeyPadButton.TopRightCornerRadius = 1F;
            _eightKeyPadButton.UseVisualStyleBackColor = false;
            _eightKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _sevenKeyPadButton
            //
            _sevenKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _sevenKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _sevenKeyPadButton.BottomLeftCornerRadius = 1F;
            _sevenKeyPadButton.BottomRightCornerRadius = 1F;
            _sevenKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _sevenKeyPadButton.FlatAppearance.BorderSize = 0;
            _sevenKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _sevenKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _sevenKeyPadButton.FlatStyle = FlatStyle.Flat;
            _sevenKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _sevenKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _sevenKeyPadButton.GlassAlpha = 50;
            _sevenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _sevenKeyPadButton.HighlightAlpha = 150;
            _sevenKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _sevenKeyPadButton.Location = new System.Drawing.Point(2, 2);
            _sevenKeyPadButton.Margin = new Padding(2);
            _sevenKeyPadButton.Name = "_sevenKeyPadButton";
            _sevenKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _sevenKeyPadButton.TabIndex = 8;
            _sevenKeyPadButton.Text = "7";
            _sevenKeyPadButton.TopLeftCornerRadius = 1F;
            _sevenKeyPadButton.TopRightCornerRadius = 1F;
            _sevenKeyPadButton.UseVisualStyleBackColor = false;
            _sevenKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _backKeyPadButton
            //
            _backKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _backKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _backKeyPadButton.BottomLeftCornerRadius = 1F;
            _backKeyPadButton.BottomRightCornerRadius = 1F;
            _backKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _backKeyPadButton.FlatAppearance.BorderSize = 0;
            _backKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _backKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _backKeyPadButton.FlatStyle = FlatStyle.Flat;
            _backKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _backKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _backKeyPadButton.GlassAlpha = 50;
            _backKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _backKeyPadButton.HighlightAlpha = 150;
            _backKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _backKeyPadButton.Location = new System.Drawing.Point(185, 63);
            _backKeyPadButton.Margin = new Padding(2);
            _backKeyPadButton.Name = "_backKeyPadButton";
            _backKeyPadButton.Size = new System.Drawing.Size(65, 60);
            _backKeyPadButton.TabIndex = 12;
            _backKeyPadButton.Text = "<<";
            _backKeyPadButton.TopLeftCornerRadius = 1F;
            _backKeyPadButton.TopRightCornerRadius = 1F;
            _backKeyPadButton.UseVisualStyleBackColor = false;
            _backKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _sixKeyPadButton
            //
            _sixKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _sixKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _sixKeyPadButton.BottomLeftCornerRadius = 1F;
            _sixKeyPadButton.BottomRightCornerRadius = 1F;
            _sixKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _sixKeyPadButton.FlatAppearance.BorderSize = 0;
            _sixKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _sixKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _sixKeyPadButton.FlatStyle = FlatStyle.Flat;
            _sixKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _sixKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _sixKeyPadButton.GlassAlpha = 50;
            _sixKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _sixKeyPadButton.HighlightAlpha = 150;
            _sixKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _sixKeyPadButton.Location = new System.Drawing.Point(124, 63);
            _sixKeyPadButton.Margin = new Padding(2);
            _sixKeyPadButton.Name = "_sixKeyPadButton";
            _sixKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _sixKeyPadButton.TabIndex = 7;
            _sixKeyPadButton.Text = "6";
            _sixKeyPadButton.TopLeftCornerRadius = 1F;
            _sixKeyPadButton.TopRightCornerRadius = 1F;
            _sixKeyPadButton.UseVisualStyleBackColor = false;
            _sixKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _fiveKeyPadButton
            //
            _fiveKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _fiveKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _fiveKeyPadButton.BottomLeftCornerRadius = 1F;
            _fiveKeyPadButton.BottomRightCornerRadius = 1F;
            _fiveKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _fiveKeyPadButton.FlatAppearance.BorderSize = 0;
            _fiveKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _fiveKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _fiveKeyPadButton.FlatStyle = FlatStyle.Flat;
            _fiveKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _fiveKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _fiveKeyPadButton.GlassAlpha = 50;
            _fiveKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _fiveKeyPadButton.HighlightAlpha = 150;
            _fiveKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _fiveKeyPadButton.Location = new System.Drawing.Point(63, 63);
            _fiveKeyPadButton.Margin = new Padding(2);
            _fiveKeyPadButton.Name = "_fiveKeyPadButton";
            _fiveKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _fiveKeyPadButton.TabIndex = 6;
            _fiveKeyPadButton.Text = "5";
            _fiveKeyPadButton.TopLeftCornerRadius = 1F;
            _fiveKeyPadButton.TopRightCornerRadius = 1F;
            _fiveKeyPadButton.UseVisualStyleBackColor = false;
            _fiveKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _fourKeyPadButton
            //
            _fourKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _fourKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _fourKeyPadButton.BottomLeftCornerRadius = 1F;
            _fourKeyPadButton.BottomRightCornerRadius = 1F;
            _fourKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _fourKeyPadButton.FlatAppearance.BorderSize = 0;
            _fourKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _fourKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _fourKeyPadButton.FlatStyle = FlatStyle.Flat;
            _fourKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _fourKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _fourKeyPadButton.GlassAlpha = 50;
            _fourKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _fourKeyPadButton.HighlightAlpha = 150;
            _fourKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _fourKeyPadButton.Location = new System.Drawing.Point(2, 63);
            _fourKeyPadButton.Margin = new Padding(2);
            _fourKeyPadButton.Name = "_fourKeyPadButton";
            _fourKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _fourKeyPadButton.TabIndex = 5;
            _fourKeyPadButton.Text = "4";
            _fourKeyPadButton.TopLeftCornerRadius = 1F;
            _fourKeyPadButton.TopRightCornerRadius = 1F;
            _fourKeyPadButton.UseVisualStyleBackColor = false;
            _fourKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _threeKeyPadButton
            //
            _threeKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _threeKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _threeKeyPadButton.BottomLeftCornerRadius = 1F;
            _threeKeyPadButton.BottomRightCornerRadius = 1F;
            _threeKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _threeKeyPadButton.FlatAppearance.BorderSize = 0;
            _threeKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _threeKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _threeKeyPadButton.FlatStyle = FlatStyle.Flat;
            _threeKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _threeKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _threeKeyPadButton.GlassAlpha = 50;
            _threeKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _threeKeyPadButton.HighlightAlpha = 150;
            _threeKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _threeKeyPadButton.Location = new System.Drawing.Point(124, 124);
            _threeKeyPadButton.Margin = new Padding(2);
            _threeKeyPadButton.Name = "_threeKeyPadButton";
            _threeKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _threeKeyPadButton.TabIndex = 4;
            _threeKeyPadButton.Text = "3";
            _threeKeyPadButton.TopLeftCornerRadius = 1F;
            _threeKeyPadButton.TopRightCornerRadius = 1F;
            _threeKeyPadButton.UseVisualStyleBackColor = false;
            _threeKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _twoKeyPadButton
            //
            _twoKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _twoKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _twoKeyPadButton.BottomLeftCornerRadius = 1F;
            _twoKeyPadButton.BottomRightCornerRadius = 1F;
            _twoKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _twoKeyPadButton.FlatAppearance.BorderSize = 0;
            _twoKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _twoKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _twoKeyPadButton.FlatStyle = FlatStyle.Flat;
            _twoKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _twoKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _twoKeyPadButton.GlassAlpha = 50;
            _twoKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _twoKeyPadButton.HighlightAlpha = 150;
            _twoKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _twoKeyPadButton.Location = new System.Drawing.Point(63, 124);
            _twoKeyPadButton.Margin = new Padding(2);
            _twoKeyPadButton.Name = "_twoKeyPadButton";
            _twoKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _twoKeyPadButton.TabIndex = 3;
            _twoKeyPadButton.Text = "2";
            _twoKeyPadButton.TopLeftCornerRadius = 1F;
            _twoKeyPadButton.TopRightCornerRadius = 1F;
            _twoKeyPadButton.UseVisualStyleBackColor = false;
            _twoKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _oneKeyPadButton
            //
            _oneKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _oneKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _oneKeyPadButton.BottomLeftCornerRadius = 1F;
            _oneKeyPadButton.BottomRightCornerRadius = 1F;
            _oneKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _oneKeyPadButton.FlatAppearance.BorderSize = 0;
            _oneKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _oneKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _oneKeyPadButton.FlatStyle = FlatStyle.Flat;
            _oneKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _oneKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _oneKeyPadButton.GlassAlpha = 50;
            _oneKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _oneKeyPadButton.HighlightAlpha = 150;
            _oneKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _oneKeyPadButton.Location = new System.Drawing.Point(2, 124);
            _oneKeyPadButton.Margin = new Padding(2);
            _oneKeyPadButton.Name = "_oneKeyPadButton";
            _oneKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _oneKeyPadButton.TabIndex = 2;
            _oneKeyPadButton.Text = "1";
            _oneKeyPadButton.TopLeftCornerRadius = 1F;
            _oneKeyPadButton.TopRightCornerRadius = 1F;
            _oneKeyPadButton.UseVisualStyleBackColor = false;
            _oneKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _enterKeyPadButton
            //
            _enterKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _enterKeyPadButton.AutoEllipsis = true;
            _enterKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _enterKeyPadButton.BottomLeftCornerRadius = 1F;
            _enterKeyPadButton.BottomRightCornerRadius = 1F;
            _enterKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _enterKeyPadButton.FlatAppearance.BorderSize = 0;
            _enterKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _enterKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _enterKeyPadButton.FlatStyle = FlatStyle.Flat;
            _enterKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _enterKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _enterKeyPadButton.GlassAlpha = 50;
            _enterKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _enterKeyPadButton.HighlightAlpha = 150;
            _enterKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _enterKeyPadButton.Location = new System.Drawing.Point(185, 124);
            _enterKeyPadButton.Margin = new Padding(2);
            _enterKeyPadButton.Name = "_enterKeyPadButton";
            _enterKeyPadButton.Size = new System.Drawing.Size(65, 121);
            _enterKeyPadButton.TabIndex = 0;
            _enterKeyPadButton.Text = "SEND";
            _enterKeyPadButton.TopLeftCornerRadius = 1F;
            _enterKeyPadButton.TopRightCornerRadius = 1F;
            _enterKeyPadButton.UseVisualStyleBackColor = false;
            _enterKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _hundredsKeyPadButton
            //
            _hundredsKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _hundredsKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _hundredsKeyPadButton.BottomLeftCornerRadius = 1F;
            _hundredsKeyPadButton.BottomRightCornerRadius = 1F;
            _hundredsKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _hundredsKeyPadButton.FlatAppearance.BorderSize = 0;
            _hundredsKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _hundredsKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _hundredsKeyPadButton.FlatStyle = FlatStyle.Flat;
            _hundredsKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _hundredsKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _hundredsKeyPadButton.GlassAlpha = 50;
            _hundredsKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _hundredsKeyPadButton.HighlightAlpha = 150;
            _hundredsKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _hundredsKeyPadButton.Location = new System.Drawing.Point(124, 185);
            _hundredsKeyPadButton.Margin = new Padding(2);
            _hundredsKeyPadButton.Name = "_hundredsKeyPadButton";
            _hundredsKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _hundredsKeyPadButton.TabIndex = 14;
            _hundredsKeyPadButton.Text = "00";
            _hundredsKeyPadButton.TopLeftCornerRadius = 1F;
            _hundredsKeyPadButton.TopRightCornerRadius = 1F;
            _hundredsKeyPadButton.UseVisualStyleBackColor = false;
            _hundredsKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _zeroKeyPadButton
            //
            _zeroKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _zeroKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _zeroKeyPadButton.BottomLeftCornerRadius = 1F;
            _zeroKeyPadButton.BottomRightCornerRadius = 1F;
            _zeroKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _zeroKeyPadButton.FlatAppearance.BorderSize = 0;
            _zeroKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _zeroKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _zeroKeyPadButton.FlatStyle = FlatStyle.Flat;
            _zeroKeyPadButton.Font = new System.Drawing.Font("Arial", 11.99007F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _zeroKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _zeroKeyPadButton.GlassAlpha = 50;
            _zeroKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _zeroKeyPadButton.HighlightAlpha = 150;
            _zeroKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _zeroKeyPadButton.Location = new System.Drawing.Point(63, 185);
            _zeroKeyPadButton.Margin = new Padding(2);
            _zeroKeyPadButton.Name = "_zeroKeyPadButton";
            _zeroKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _zeroKeyPadButton.TabIndex = 1;
            _zeroKeyPadButton.Text = "0";
            _zeroKeyPadButton.TopLeftCornerRadius = 1F;
            _zeroKeyPadButton.TopRightCornerRadius = 1F;
            _zeroKeyPadButton.UseVisualStyleBackColor = false;
            _zeroKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // _cancelKeyPadButton
            //
            _cancelKeyPadButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _cancelKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _cancelKeyPadButton.BottomLeftCornerRadius = 1F;
            _cancelKeyPadButton.BottomRightCornerRadius = 1F;
            _cancelKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            _cancelKeyPadButton.FlatAppearance.BorderSize = 0;
            _cancelKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            _cancelKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            _cancelKeyPadButton.FlatStyle = FlatStyle.Flat;
            _cancelKeyPadButton.Font = new System.Drawing.Font("Arial", 9.730017F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
            _cancelKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _cancelKeyPadButton.GlassAlpha = 50;
            _cancelKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
            _cancelKeyPadButton.HighlightAlpha = 150;
            _cancelKeyPadButton.HighlightColor = System.Drawing.Color.White;
            _cancelKeyPadButton.Location = new System.Drawing.Point(2, 185);
            _cancelKeyPadButton.Margin = new Padding(2);
            _cancelKeyPadButton.Name = "_cancelKeyPadButton";
            _cancelKeyPadButton.Size = new System.Drawing.Size(60, 60);
            _cancelKeyPadButton.TabIndex = 13;
            _cancelKeyPadButton.Text = "CANCEL";
            _cancelKeyPadButton.TopLeftCornerRadius = 1F;
            _cancelKeyPadButton.TopRightCornerRadius = 1F;
            _cancelKeyPadButton.UseVisualStyleBackColor = false;
            _cancelKeyPadButton.KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            //
            // POSKeypad2Control
            //
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(_clearKeyPadButton);
            Controls.Add(_nineKeyPadButton);
            Controls.Add(_eightKeyPadButton);
            Controls.Add(_sevenKeyPadButton);
            Controls.Add(_backKeyPadButton);
            Controls.Add(_sixKeyPadButton);
            Controls.Add(_fiveKeyPadButton);
            Controls.Add(_fourKeyPadButton);
            Controls.Add(_threeKeyPadButton);
            Controls.Add(_twoKeyPadButton);
            Controls.Add(_oneKeyPadButton);
            Controls.Add(_enterKeyPadButton);
            Controls.Add(_hundredsKeyPadButton);
            Controls.Add(_zeroKeyPadButton);
            Controls.Add(_cancelKeyPadButton);
            MaximumSize = new System.Drawing.Size(252, 248);
            MinimumSize = new System.Drawing.Size(252, 248);
            Name = "POSKeypad2Control";
            Size = new System.Drawing.Size(252, 248);
            KeyDown += new KeyEventHandler(POSKeypad2Control_KeyDown);
            ResumeLayout(false);
        }

        /// <summary>
        /// By Location the buttons form four rows at y 2, 63, 124 and 185: 7 8 9 CLEAR, then 4 5 6
        /// &lt;&lt;, then 1 2 3 SEND, then CANCEL 0 00. SEND fills the right column of the last two
        /// rows.
        /// </summary>
        private KeypadButton _clearKeyPadButton;
        private KeypadButton _nineKeyPadButton;
        private KeypadButton _eightKeyPadButton;
        private KeypadButton _sevenKeyPadButton;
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
        private IContainer components = null;
    }
}
