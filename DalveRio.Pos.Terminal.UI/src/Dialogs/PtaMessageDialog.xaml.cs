/*
 * Shows one terminal message with its title, formatted text, optional extra line and an icon. It
 * closes through the base class when an action button is pressed or the timeout elapses. The icon
 * is picked from the message's icon id and reaches the view as a theme image path held in the
 * ImageSource dependency property.
 */
using System.Windows;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.UI.Themes;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    public partial class PtaMessageDialog
    {
        /// <summary>
        /// Registered without metadata, so it starts as null and has no change callback.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(
          "ImageSource", typeof (string), typeof (PtaMessageDialog));

        /// <summary>
        /// Passes null format arguments to the main constructor.
        /// </summary>
        public PtaMessageDialog(TerminalMessageType messageType, DialogTimeout timeout = DialogTimeout.Sixty, string extraMessage = null)
          : this (messageType, null, timeout, extraMessage)
        {
        }

        public PtaMessageDialog(TerminalMessageType messageType, string[] args, DialogTimeout timeout = DialogTimeout.Sixty, string extraMessage = null)
          : base(timeout)
        {
            InitializeComponent();

            Owner = TerminalProcessInfo.Instance.Shell;
            Message = TerminalProcessInfo.Instance.IntlText.GetMessage(messageType);
            TitleIntlId.Text = Message.Id.ToString();
            TitleLabel.Text = Title = Message.Title;
            // The extra text goes on its own line after the formatted message; for example, an
            // extra "Paper low" becomes the second line.
            if (extraMessage != null)
                MessageText.Text = Message.FormatMessage(args) + "\n" + extraMessage;
            else
              MessageText.Text = Message.FormatMessage(args);
            ButtonControl.SetButtonProperties(Message);
            foreach (var button in ButtonControl.Buttons)
            {
                if (button == null)
                {
                    continue;
                }

                button.Click += Button_OnClick;
            }

            // Runs after the message is loaded, because the icon depends on its IconId.
            SetIcon(Message);
        }

        private void SetIcon(TerminalMessage message)
        {
            // Ids 0 and 2 share the MsgBoxI image, and ids 4 and 5 share MsgBoxQ. Id 1 maps to
            // MsgBoxW and id 3 to MsgBoxE, all for the current theme id.
            switch (message.IconId)
            {
                case 0:
                    ImageSource = PtaThemeManager.GetImage(ThemeImage.MsgBoxI, TerminalProcessInfo.Instance.ThemeId);
                    break;
                case 1:
                    ImageSource = PtaThemeManager.GetImage(ThemeImage.MsgBoxW, TerminalProcessInfo.Instance.ThemeId);
                    break;
                case 2:
                    ImageSource = PtaThemeManager.GetImage(ThemeImage.MsgBoxI, TerminalProcessInfo.Instance.ThemeId);
                    break;
                case 3:
                    ImageSource = PtaThemeManager.GetImage(ThemeImage.MsgBoxE, TerminalProcessInfo.Instance.ThemeId);
                    break;
                case 4:
                    ImageSource = PtaThemeManager.GetImage(ThemeImage.MsgBoxQ, TerminalProcessInfo.Instance.ThemeId);
                    break;
                case 5:
                    ImageSource = PtaThemeManager.GetImage(ThemeImage.MsgBoxQ, TerminalProcessInfo.Instance.ThemeId);
                    break;
                default:
                    // Any other id hides the icon and leaves ImageSource unset.
                    IconImage.Visibility = System.Windows.Visibility.Collapsed;
                    break;
            }
        }

        protected string ImageSource
        {
            get
            {
                return (string)this.GetValue(ImageSourceProperty);
            }
            set
            {
                this.SetValue(ImageSourceProperty, value);
            }
        }
    }
}
