/*
 * A modal numeric entry dialog driven by an on-screen ten-key. Digit presses build a string in
 * InputText that is capped in length and in value, with the decimal point added automatically. The
 * action buttons clear, backspace, cancel or confirm the entry. A dispatch timer closes the dialog
 * with a false result when it expires, and every path out goes through CloseDialog. After the
 * dialog closes, Value parses the text.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Controls;
using log4net;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for PtaNumericInputDialog.xaml
    /// </summary>
    public partial class PtaNumericInputDialog
    {
        private readonly int _decimalPlaces;
        private readonly double _maximum;
        private readonly int _maxIntegerLength;
        private readonly int _maxDecimalStringLength;
        private readonly int _decimalPlacesStringLength;
        private readonly string _formatting;
        private readonly ILog _log = LogManager.GetLogger(typeof (PtaNumericInputDialog));
        private readonly PtaDispatchTimer _timer;

        public PtaNumericInputDialog(TerminalMessageType messageType, double? initialValue, int decimalPlaces,
            double maximum, DialogTimeout timeout = DialogTimeout.Sixty)
        {
            // The derived lengths drive the key handler. For example, maximum 999.99 with two
            // decimal places gives the format "F2", an integer length of 3 ("999"), a full length
            // of 6 ("999.99") and a point position of 4.
            _decimalPlaces = decimalPlaces;
            _maximum = maximum;
            _formatting = $"F{decimalPlaces}";
            _maxIntegerLength = ((int) maximum).ToString().Length;
            _maxDecimalStringLength = maximum.ToString(_formatting).Length;
            _decimalPlacesStringLength = _maxDecimalStringLength - _decimalPlaces;
            InitializeComponent();
            _timer = new PtaDispatchTimer(timeout);
            // The timeout handler takes the same close path as Cancel, so the result is false.
            _timer.AddEvenHandler((sender, args) =>
            {
                if (_log.IsDebugEnabled) _log.Debug("Closing PtaNumericInputDialog dialog from timeout");
                CloseDialog(false);
            });
            _timer.Start();
            MouseDown += PtaDialogWindowsBase_MouseDown;
            // Owning the dialog from the shell window keeps it tied to that window.
            Owner = TerminalProcessInfo.Instance.Shell;
            var message = TerminalProcessInfo.Instance.IntlText.GetMessage(messageType);
            TitleLabel.Text = message.Title;
            MessageText.Text = message.Message;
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
                        // Returning here only leaves the handler, so a backspace on empty text
                        // does nothing.
                        if (string.IsNullOrEmpty(InputText.Text)) return;
                        var remaining = InputText.Text.Remove(InputText.Text.Length - 1);
                        // This also removes a point that was added automatically. For example,
                        // "123.4" becomes "123." and then "123", so the point disappears together
                        // with the digit after it.
                        if (_decimalPlaces != 0) remaining = remaining.TrimEnd('.');
                        InputText.Text = remaining;
                        break;
                    case TerminalButtonType.BUTTON_ID_ENTER:
                        CloseDialog(true);
                        break;
                }
            };
            tenkey.KeyPressed += character =>
            {
                // The first key press after a preset value replaces that value instead of
                // appending to it; every key, the first included, is checked against maximum.
                if (initialValue.HasValue)
                {
                    InputText.Text = string.Empty;
                    initialValue = null;
                }

                var newText = InputText.Text + character.ToString();

                // This stops input once the text would be longer than the formatted maximum. With
                // 999.99, "123.45" plus another digit gives 7 characters and is refused.
                if (newText.Length > _maxDecimalStringLength) return;

                if (_decimalPlaces == 0)
                {
                    var value = int.Parse(newText);
                    // This is a double division, so typing "0" gives +Infinity and is accepted.
                    // With maximum 100, 150 gives 0.67 and is refused, while 100 gives 1.0 and is
                    // accepted.
                    if (_maximum / value >= 1.0)
                        InputText.Text = newText;
                }
                else
                {
                    // The decimal point is inserted automatically: once the typed length
                    // reaches the whole-digit width plus one, the point is added in front of
                    // the new digit. A value above maximum is refused, as in whole-number mode.
                    var value = double.Parse(newText.Length == _decimalPlacesStringLength ? $"{InputText.Text}.{character}" : newText, CultureInfo.InvariantCulture);
                    if (value > _maximum) return;
                    // With 999.99, typing "1234" has length 4, which equals the point position, so
                    // it is parsed as 123.4 and stored as "123.4". The next digit, 5, makes
                    // "123.45" and falls to the last branch.
                    if (newText.Length <= _maxIntegerLength)
                        InputText.Text = newText;
                    else if (newText.Length == _decimalPlacesStringLength)
                        InputText.Text += $".{character}";
                    else
                        InputText.Text = newText;
                }
            };
            TenKeyControl.Content = tenkey.Create();
            // Set after the key handlers are attached, so the initial value shows already
            // formatted, for example 5 as "5.00", with the same '.' that typing inserts.
            if (initialValue.HasValue)
                InputText.Text = initialValue.Value.ToString(_formatting, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Any mouse press on the dialog records the current time as the terminal's last
        /// interaction.
        /// </summary>
        private void PtaDialogWindowsBase_MouseDown(object sender, MouseButtonEventArgs e)
        {
            TerminalProcessInfo.Instance.LastInteractionTime = DateTime.Now;
        }

        /// <summary>
        /// The timer is stopped first so it cannot fire again after the dialog closes.
        /// </summary>
        private void CloseDialog(bool result)
        {
            if (_log.IsDebugEnabled) _log.Debug($"Closing dialog, has result: {result}");
            _timer?.Stop();
            // DialogResult is set only while it is unset, so a second close request keeps the
            // first outcome.
            if (!DialogResult.HasValue) DialogResult = result;
            Close();
        }

        public double? Value
        {
            get
            {
                // An empty entry gives null rather than zero.
                if (string.IsNullOrEmpty(InputText.Text))
                    return null;
                // The text always uses '.', so it is parsed with the invariant culture.
                return double.Parse(InputText.Text, CultureInfo.InvariantCulture);
            }
        }
    }
}
