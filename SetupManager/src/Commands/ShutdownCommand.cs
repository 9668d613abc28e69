/*
 * Ends the WPF application through Application.Current.Shutdown, whatever the parameter.
 */
using System.Windows;

namespace SetupManager.Commands
{
    public class ShutdownCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            Application.Current.Shutdown();
        }
    }
}
