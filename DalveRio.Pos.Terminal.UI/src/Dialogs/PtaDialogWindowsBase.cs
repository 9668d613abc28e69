/*
 * Base window for the terminal dialogs. It records user activity on mouse down, can close itself
 * after a timeout, and turns an action button press into a dialog result plus a remembered button
 * id. Derived dialogs call the timeout constructor and attach Button_OnClick to their buttons.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.UI.Buttons;
using log4net;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    public class PtaDialogWindowsBase : Window
    {
        /// <summary>
        /// Null when the window is built with the parameterless constructor, hence the
        /// null-conditional calls.
        /// </summary>
        private readonly PtaDispatchTimer _timer;
        private readonly ILog _log = LogManager.GetLogger(typeof(PtaDialogWindowsBase));

        public PtaDialogWindowsBase()
        {
            MouseDown += PtaDialogWindowsBase_MouseDown;
        }

        private void PtaDialogWindowsBase_MouseDown(object sender, MouseButtonEventArgs e)
        {
            TerminalProcessInfo.Instance.LastInteractionTime = DateTime.Now;
        }

        private void CloseDialog(bool result)
        {
            if (_log.IsDebugEnabled)
                _log.Debug($"Closing {this.GetType()} dialog, has result: {result}");

            _timer?.Stop();
            // A result that is already set stays in place, so the first outcome wins.
            if (DialogResult == null)
                DialogResult = result;
            Close();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the mouse-down hook is attached here too. The
        /// timer starts right away, so it counts from construction rather than from display.
        /// </summary>
        public PtaDialogWindowsBase(DialogTimeout timeout) : this()
        {
            _timer = new PtaDispatchTimer(timeout);
            _timer.AddEvenHandler((sender, args) =>
            {
                if (_log.IsDebugEnabled)
                    _log.Debug($"Closing {this.GetType()} dialog from timeout");

                // A timeout reports button id 0 and a false result.
                SelectedDialogButtonId = 0;
                CloseDialog(false);
            });
            _timer.Start();
        }

        public int SelectedDialogButtonId { get; private set; }

        public TerminalMessage Message { get; protected set; }

        protected void Button_OnClick(object sender, RoutedEventArgs e)
        {
            var button = (DialogActionButton)sender;
            SelectedDialogButtonId = button.ButtonId;
            // Cancel closes with a false result; every other button id counts as a confirm and
            // closes with true.
            switch ((TerminalBadgeType)button.ButtonId)
            {
                case TerminalBadgeType.UIS_NLS_BADGE_CANCEL:
                    CloseDialog(false);
                    break;
                default:
                    CloseDialog(true);
                    break;
            }
        }
    }
}
