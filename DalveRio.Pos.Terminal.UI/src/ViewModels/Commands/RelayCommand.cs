using System;

namespace DalveRio.Pos.Terminal.UI.ViewModels.Commands
{
    /// <summary>
    /// Command that runs the given action with the command parameter.
    /// </summary>
    public class RelayCommand : CommandBase
    {
        private readonly Action<object> _execute;

        public RelayCommand(Action<object> execute)
        {
            _execute = execute;
        }

        public override void Execute(object parameter) => _execute(parameter);
    }
}
