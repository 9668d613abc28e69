/*
 * Turns an integer jump bar kind into a themed image path, a caption and, for Back only, a
 * command. JumpBarType defaults to 1, and the constructor applies that value right after
 * InitializeComponent, so a new button starts as Forward. Later changes to JumpBarType rerun the
 * same setup through the change callback. Some captions come from
 * TerminalProcessInfo.Instance.IntlText and others are fixed strings. The image path comes from
 * PtaThemeManager for the current ThemeId.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Prism.Commands;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public partial class PtaJumpBarButton : Button, IComponentConnector
    {
        public static readonly DependencyProperty JumpBarTypeProperty =
            DependencyProperty.Register("JumpBarType", typeof(int), typeof(PtaJumpBarButton),
            new PropertyMetadata(1, (o, args) =>
            {
                var button = (PtaJumpBarButton)o;
                // The callback runs only when the value changes; the constructor sets up the
                // default of 1.
                button.SetButtonProperties((PtaJumpBarButtonType)args.NewValue);
            }));

        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(string), typeof(PtaJumpBarButton));

        public static readonly DependencyProperty ButtonTextProperty =
            DependencyProperty.Register("ButtonText", typeof(string), typeof(PtaJumpBarButton));

        public int JumpBarType
        {
            get => (int)GetValue(JumpBarTypeProperty);
            set => SetValue(JumpBarTypeProperty, value);
        }
        protected string ImageSource
        {
            get => (string)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }
        protected string ButtonText
        {
            get => (string)GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        public PtaJumpBarButton()
        {
            InitializeComponent();
            SetButtonProperties((PtaJumpBarButtonType)JumpBarType);
        }

        protected void SetButtonProperties(PtaJumpBarButtonType buttonType)
        {
            // This is only a starting value, because every case that reaches the theme lookup
            // overwrites it.
            var imageType = Themes.ThemeImage.JumpBarBack;

            switch (buttonType)
            {
                case PtaJumpBarButtonType.Back:
                    imageType = Themes.ThemeImage.JumpBarBack;
                    ButtonText = TerminalProcessInfo.Instance.IntlText.GetText(60005, "Back");
                    // Back is the only kind that assigns a command. The null-conditional call does
                    // nothing when ShellOperations is null.
                    this.Command = new DelegateCommand(() => TerminalProcessInfo.Instance.ShellOperations?.Close());
                    break;
                case PtaJumpBarButtonType.CancelCheck:
                    imageType = Themes.ThemeImage.JumpBarCancelCheck;
                    ButtonText = TerminalProcessInfo.Instance.IntlText.GetText(25205, "Cancel");
                    break;
                case PtaJumpBarButtonType.Forward:
                    imageType = Themes.ThemeImage.JumpBarForward;
                    ButtonText = "Forward";
                    break;
                case PtaJumpBarButtonType.Function:
                    imageType = Themes.ThemeImage.JumpBarFunction;
                    ButtonText = "Function";
                    break;
                case PtaJumpBarButtonType.Home:
                    imageType = Themes.ThemeImage.JumpBarHome;
                    ButtonText = TerminalProcessInfo.Instance.IntlText.GetText(120626, "Home");
                    break;
                case PtaJumpBarButtonType.Report:
                    imageType = Themes.ThemeImage.JumpBarReport;
                    ButtonText = "Report";
                    break;
                case PtaJumpBarButtonType.SignOff:
                    imageType = Themes.ThemeImage.JumpBarSignOff;
                    ButtonText = "Sign Off";
                    break;
                case PtaJumpBarButtonType.StateOff:
                    imageType = Themes.ThemeImage.JumpBarStateOff;
                    ButtonText = "State Off";
                    break;
                case PtaJumpBarButtonType.Tender:
                    imageType = Themes.ThemeImage.JumpBarTender;
                    ButtonText = TerminalProcessInfo.Instance.IntlText.GetText(60048, "Tender");
                    break;
                case PtaJumpBarButtonType.VoidItem:
                    imageType = Themes.ThemeImage.JumpBarVoidItem;
                    ButtonText = TerminalProcessInfo.Instance.IntlText.GetText(120100, "Void");
                    break;
                // This case is reached by StateOn (8), which has no case of its own, and by
                // numbers outside the enum such as 42. It clears the image and returns before the
                // theme lookup, and ButtonText keeps whatever it held before.
                default:
                    ImageSource = null;
                    return;
            }

            // Runs only for the kinds matched above and looks up the image by kind and by the
            // process-wide ThemeId.
            ImageSource = Themes.PtaThemeManager.GetImage(imageType, TerminalProcessInfo.Instance.ThemeId);
        }
    }
}
