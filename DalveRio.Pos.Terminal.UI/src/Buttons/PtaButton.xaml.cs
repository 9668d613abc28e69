/*
 * Draws a two-line button from a PtaButtonBindable. Assigning ButtonBindable copies its two texts
 * into Text1 and Text2, then sets an overlay and colours from its ButtonState. A null value makes
 * the change callback throw InvalidOperationException.
 */
using DalveRio.Pos.Terminal.Configuration;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public partial class PtaButton : System.Windows.Controls.Button, IComponentConnector
    {
        public static readonly DependencyProperty ButtonBindableProperty =
            DependencyProperty.Register("ButtonBindable", typeof(PtaButtonBindable), typeof(PtaButton),
            new PropertyMetadata(null, (o, args) =>
            {
                var button = (PtaButton)o;
                // The pattern test rejects both null and values of any other type. The registered
                // default of null never reaches this line, because the callback runs only when the
                // value changes.
                if (!(args.NewValue is PtaButtonBindable item))
                    throw new System.InvalidOperationException("Binding property has to contain a PtaButtonBindable that is not null.");
                button.Text1.Text = item.ButtonText1;
                button.Text2.Text = item.ButtonText2;
                button.SetButtonProperties(button, item);
            }
            ));

        public PtaButtonBindable ButtonBindable
        {
            get => (PtaButtonBindable)GetValue(ButtonBindableProperty);
            set => SetValue(ButtonBindableProperty, value);
        }

        public PtaButton()
        {
            InitializeComponent();
        }

        protected void SetButtonProperties(PtaButton button, PtaButtonBindable item)
        {
            button.Text1.Text = item.ButtonText1;
            button.Text2.Text = item.ButtonText2;
            // ButtonState is cast with no range check. For example, 1 gives a gray overlay, 2
            // gives a red one, and 0 or any other number, such as 5, hides the overlay.
            switch ((PtaButtonState)item.ButtonState)
            {
                case PtaButtonState.Disabled:
                    OverlayPath.Stroke = System.Windows.Media.Brushes.Gray;
                    this.OverlayPath.Visibility = System.Windows.Visibility.Visible;
                    break;
                case PtaButtonState.Unavailable:
                    this.OverlayPath.Stroke = System.Windows.Media.Brushes.Red;
                    this.OverlayPath.Visibility = System.Windows.Visibility.Visible;
                    break;
                default:
                    // The overlay is hidden here and shown again by the other cases when a
                    // button leaves the default state later.
                    this.OverlayPath.Visibility = System.Windows.Visibility.Hidden;
                    break;
            }

            // The two variables hold the same brush, so background and border get the same yellow
            // in every state.
            var background = PtaColor.Yellow1Brush;
            var fontColor = PtaColor.Yellow1Brush;

            this.Background = background;
            this.BorderBrush = fontColor;
        }
    }
}
