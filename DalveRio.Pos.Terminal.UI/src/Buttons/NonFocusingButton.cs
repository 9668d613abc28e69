/*
 * A WinForms button that can't be selected by keyboard or mouse and never draws a focus rectangle.
 */
using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public class NonFocusingButton : Button
    {
        public NonFocusingButton()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
