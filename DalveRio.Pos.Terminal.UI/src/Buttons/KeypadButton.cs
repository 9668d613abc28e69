/*
 * A glass-painted keypad key that cannot take focus; after each click it raises its own KeyDown
 * event carrying the key stored in Keys.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public class KeypadButton : GlassButton
    {
        public KeypadButton()
        {
            InitializeComponent();
            //
            // Make sure users cant set focus to the button with the keyboard/mouse.
            //
            this.SetStyle(ControlStyles.Selectable, false);
            UseBorderColor = true;
        }


        public Keys Keys;

        /// <summary>
        /// Hides the inherited Control.KeyDown, so only handlers attached through a KeypadButton
        /// reference receive these click-driven events, after any Click handlers.
        /// </summary>
        public event KeyEventHandler KeyDown;


        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);

            if(KeyDown != null)   KeyDown(this, new KeyEventArgs(this.Keys));
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // KeyPadButton
            // 
            this.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.CornerRadius = 1;
            this.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.FlatAppearance.BorderSize = 0;
            this.ResumeLayout(false);

        }
    }
}
