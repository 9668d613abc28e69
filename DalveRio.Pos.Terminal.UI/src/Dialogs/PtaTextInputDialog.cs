/*
 * A modal text entry dialog in which a QWERTY keyboard and a ten-key both append characters to
 * InputText, each capped at maximum characters. The ten-key action buttons cancel, clear,
 * backspace or confirm the entry. A dispatch timer closes the dialog with a false result on
 * timeout. Value returns the raw text, and it may be empty.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Controls;
using log4net;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for PtaTextInputDialog.xaml
    /// </summary>
    public partial class PtaTextInputDialog
    {
        private readonly ILog _log = LogManager.GetLogger(typeof (PtaTextInputDialog));
        private readonly PtaDispatchTimer _timer;

        public PtaTextInputDialog(TerminalMessageType messageType, string initialValue, int maximum,
            DialogTimeout timeout = DialogTimeout.Sixty)
        {
            InitializeComponent();
            _timer = new PtaDispatchTimer(timeout);
            _timer.AddEvenHandler((sender, args) =>
            {
                if (_log.IsDebugEnabled) _log.Debug("Closing PtaTextInputDialog dialog from timeout");
                CloseDialog(false);
            });
            _timer.Start();
            MouseDown += PtaDialogWindowsBase_MouseDown;
            Owner = TerminalProcessInfo.Instance.Shell;
            var message = TerminalProcessInfo.Instance.IntlText.GetMessage(messageType);
            // The message title is used both for the window Title and for the visible title label.
            TitleLabel.Text = Title = message.Title;
            MessageText.Text = message.Message;
            // The initial value stays in place and counts toward maximum; key presses append to it
            // rather than replace it. A value already at or over maximum blocks further typing
            // until backspace or clear.
            InputText.Text = initialValue;
            var qwertyKeyboard = PtaKeyboardControlFactory.CreateKeyboard(PtaKeyboardType.Qwerty);
            qwertyKeyboard.KeyPressed += character =>
            {
                // For example, with maximum 4 and text "ABCD", every further key is ignored.
                if (InputText.Text.Length < maximum)
                    InputText.Text += character.ToString();
            };
            KeyboardContent.Content = qwertyKeyboard.Create();
            var tenkey = new PtaTenKey();
            tenkey.ActionButtonPressed += button =>
            {
                switch ((TerminalButtonType) button.ButtonId)
                {
                    case TerminalButtonType.BUTTON_ID_CANCEL:
                        CloseDialog(false);
                        break;
                    case TerminalButtonType.BUTTON_ID_CLEAR:
                        InputText.Text = string.Empty;
                        break;
                    case TerminalButtonType.BUTTON_ID_BACKSPACE:
                        // Value returns InputText.Text, so backspace removes the last character of
                        // whatever is shown, including the initial value.
                        var currentValue = Value;
                        if (!string.IsNullOrEmpty(currentValue))
                            InputText.Text = currentValue.Substring(0, currentValue.Length - 1);
                        break;
                    case TerminalButtonType.BUTTON_ID_ENTER:
                        CloseDialog(true);
                        break;
                }
            };
            tenkey.KeyPressed += character =>
            {
                if (InputText.Text.Length < maximum)
                    InputText.Text += character.ToString();
            };
            TenKeyControl.Content = tenkey.Create();
        }

        private void PtaDialogWindowsBase_MouseDown(object sender, MouseButtonEventArgs e)
        {
            TerminalProcessInfo.Instance.LastInteractionTime = DateTime.Now;
        }

        private void CloseDialog(bool result)
        {
            if (_log.IsDebugEnabled) _log.Debug($"Closing PtaTextInputDialog dialog, has result: {result}");
            _timer?.Stop();
            // As in the numeric dialog, only the first close request decides DialogResult.
            if (!DialogResult.HasValue) DialogResult = result;
            Close();
        }

        public string Value
        {
            get { return InputText.Text; }
        }
    }
}
