/*
 * Minimizes the first window in the application's window collection, whatever the parameter.
 */
using System.Windows;

namespace SetupManager.Commands
{
    public class MinimizeCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            Application.Current.Windows[0].WindowState = WindowState.Minimized;
        }
    }
}
