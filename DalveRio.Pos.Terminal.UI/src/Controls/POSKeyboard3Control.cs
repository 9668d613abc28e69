/*
 * An on-screen keyboard control. The constructor gives each designer-built keypad button a Keys
 * code and restyles any GlassButton child. Every button's KeyDown, and the control's own KeyDown,
 * run through one handler that raises the public KeyClick event. Write-only properties relabel the
 * cancel, enter and clear keys, switch mouse-over effects and set a border color that OnPaint
 * draws around the client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;
using System.Drawing.Drawing2D;
using DalveRio.Pos.Terminal.UI.Shapes;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public partial class POSKeyboard3Control : UserControl
    {
        #region Private Variables
        /// <summary>
        /// Transparent means no border: OnPaint returns before drawing while this holds, so the
        /// control starts without one.
        /// </summary>
        private Color _borderColor = Color.Transparent;
        #endregion

        #region Constructor(s)

        public POSKeyboard3Control()
        {
            // Creates the button fields, so the Keys assignments below must stay after this call
            // or they would hit null references.
            InitializeComponent();

            // Digit keys are assigned NumPad0 to NumPad9 rather than D0 to D9, and CLEAR is
            // assigned Delete; code that reads these values must expect those codes.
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
            _spaceKeyPadButton.Keys = Keys.Space;
            _cancelKeyPadButton.Keys = Keys.Cancel;
            _enterKeyPadButton.Keys = Keys.Return;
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

            // Runs after InitializeComponent, so for GlassButton children these values replace the
            // white highlight and dark grey text set by the designer.
            foreach (Control item in this.Controls)
            {
                if (item is GlassButton)
                {
                    ((GlassButton)item).CornerRadius = 10f;
                    ((GlassButton)item).HighlightColor = Color.LightBlue;
                    ((GlassButton)item).ForeColor = Color.DarkBlue;
                    ((GlassButton)item).GlassAlpha = 50;
                }
            }

        
        }

       
        #endregion

        #region Public Methods
        /// <summary>
        /// Applies only to the GlassButton children present when the setter runs; controls added
        /// later keep their own setting.
        /// </summary>
        public bool ShowMouseOverEffects
        {
            set
            {
                foreach (Control item in this.Controls)
                {
                    if (item is GlassButton)
                    {
                        ((GlassButton)item).ShowMouseOverEffects = value;
                    }
                }
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Invalidate repaints at once, so a new color shows immediately and setting Transparent
        /// removes the border on that repaint.
        /// </summary>
        public Color BorderColor
        {
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Changes only the label; the key code stays Cancel.
        /// </summary>
        public string CancelText
        {
            set
            {
                _cancelKeyPadButton.Text = value;
            }
        }

        public string EnterText
        {
            set
            {
                _enterKeyPadButton.Text = value;
            }
        }

        public string ClearText
        {
            set
            {
                _clearKeyPadButton.Text = value;
            }
        }
        #endregion

        #region Public Events
        public event KeyEventHandler KeyClick;
        #endregion

        #region Event Handlers(s)
        /// <summary>
        /// Shared by every button and the control itself, so sender is whichever one had focus.
        /// With no KeyClick subscriber the key press is dropped.
        /// </summary>
        private void POSKeyboard1Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyClick != null)
            {
                KeyClick(sender, e);
            }
        }
        #endregion

        #region Protected Overrides
        /// <summary>
        /// Paint event allows us to draw special rectangle border without changing focus as with style.
        /// Must call base class OnPaint
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception while painting is caught and ignored, leaving the control drawn
            // without its border.
            try
            {                
                base.OnPaint(e);

                // Returning after base.OnPaint keeps the normal background while skipping the
                // border.
                if (_borderColor == Color.Transparent) return;

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                Rectangle rect = ClientRectangle;
                // A one-pixel pen drawn at Width or Height would fall outside the client area. For
                // example, a 556 by 231 control draws its right edge at x 555 and its bottom edge
                // at y 230.
                rect.Width--;
                rect.Height--;

                using (RoundedRectangle roundRect = new RoundedRectangle())
                {
                    roundRect.Rectangle = rect;
                    roundRect.CornerRadius = 0;

                    // Draw the border of the control
                    using (Pen borderPen = new Pen(_borderColor))
                    {
                        e.Graphics.DrawPath(borderPen, roundRect.GraphicsPath);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
