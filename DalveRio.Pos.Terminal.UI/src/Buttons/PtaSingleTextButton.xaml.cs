/*
 * A toggle button takes its label from a PtaSingleTextButtonBindable dependency property. Each run
 * of its command flips the bindable's Selected flag and recolours the button green when selected
 * and yellow otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Prism.Commands;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    /// <summary>
    /// Interaction logic for PtaSingleTextButton.xaml
    /// </summary>
    public partial class PtaSingleTextButton
    {
        public PtaSingleTextButton()
        {
            InitializeComponent();
            this.Command = new DelegateCommand(() =>
            {
                ButtonBindable.Selected = !ButtonBindable.Selected;
                this.Background = ButtonBindable.Selected ? PtaColor.GreenBrush : PtaColor.Yellow1Brush;
            });
        }

        public PtaSingleTextButtonBindable ButtonBindable
        {
            get { return (PtaSingleTextButtonBindable)GetValue(ButtonBindableProperty); }
            set { SetValue(ButtonBindableProperty, value); }
        }

        public static readonly DependencyProperty ButtonBindableProperty = DependencyProperty.Register(
            "ButtonBindable", typeof (PtaSingleTextButtonBindable), typeof (PtaSingleTextButton), new PropertyMetadata(null, 
            (o, args) =>
            {
                var button = (PtaSingleTextButton) o;
                var bindable = args.NewValue as PtaSingleTextButtonBindable;
                // The default value is null and WPF calls this callback only on an actual change,
                // so the throw happens when a previously set value is cleared. The text is copied
                // only once, at assignment.
                if (bindable == null)
                    throw new InvalidOperationException(
                        "Binding property has to contain a PtaSingleTextButtonBindable that is not null.");
                button.Text1.Text = bindable.Text;
            }));
    }
}
