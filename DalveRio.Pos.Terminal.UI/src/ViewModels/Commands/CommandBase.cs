/*
 * Provides a base for commands whose CanExecute always returns true; subclasses supply only
 * Execute and can call OnCanExecuteChanged to signal a change.
 */
using System;
using System.Windows.Input;

namespace DalveRio.Pos.Terminal.UI.ViewModels.Commands
{
    public abstract class CommandBase : ICommand
    {
        public abstract void Execute(object parameter);
        public bool CanExecute(object parameter) => true;

        public event EventHandler CanExecuteChanged;


        protected void OnCanExecuteChanged()
        {
            if (CanExecuteChanged != null)
                CanExecuteChanged(this, new EventArgs());
        }
    }
}
