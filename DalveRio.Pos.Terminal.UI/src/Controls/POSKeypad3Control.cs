/*
 * A fixed 320x240 numeric keypad user control that gives each of its fifteen buttons a Keys value
 * and republishes key presses through one event. The designer wires KeyDown on every button and on
 * the control itself to a single handler, which forwards the event unchanged to KeyClick
 * subscribers.
 */
using System;
using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public partial class POSKeypad3Control : UserControl
    {
        public POSKeypad3Control()
        {
            InitializeComponent();

            _cancelKeyPadButton.Keys = Keys.Cancel;
            // The "00" button sends D0, as the keyboards do.
            _hundredsKeyPadButton.Keys = Keys.D0;
            _enterKeyPadButton.Keys = Keys.Enter;
            _backKeyPadButton.Keys = Keys.Back;
            // The Clear button is mapped to Delete, so handlers of KeyClick must test for
            // Keys.Delete rather than a clear key.
            _clearKeyPadButton.Keys = Keys.Delete;
            // Single digits use NumPad codes while "00" uses D0, so a handler can tell them apart
            // by key code.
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
        public Boolean ShowMouseOverEffects
        {
            // Write-only: the flag is not stored here, only pushed to all fifteen buttons, so it
            // cannot be read back.
            set
            {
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
        /// Reads and writes the button text directly, so setting it replaces the designer's
        /// "Cancel" label.
        /// </summary>
        public String CancelText
        {
            get { return _cancelKeyPadButton.Text; }
            set { _cancelKeyPadButton.Text = value; }
        }

        public String EnterText
        {
            get { return _enterKeyPadButton.Text; }
            set {_enterKeyPadButton.Text = value;}
        }

        public String ClearText
        {
            get { return _clearKeyPadButton.Text; }
            set { _clearKeyPadButton.Text = value; }
        }

        public event KeyEventHandler KeyClick;
        /// <summary>
        /// The sender is whichever button or the control itself raised KeyDown, not always this
        /// control; with no KeyClick subscribers the press is dropped.
        /// </summary>
        private void POSKeypad3Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyClick != null)
            {
                KeyClick(sender, e);
            }
        }
    }
}
