/*
 * Base for the synchronous commands: CanExecute always returns true, subclasses supply Execute,
 * and one logger for the CommandBase type is shared by all of them.
 */
using log4net;
using System;
using System.Windows.Input;

namespace SetupManager.Commands
{
    public abstract class CommandBase : ICommand
    {
        #region Fields

        protected static readonly ILog Log = LogManager.GetLogger(typeof(CommandBase));

        #endregion

        #region Events

        public event EventHandler CanExecuteChanged;

        #endregion

        #region Methods

        public bool CanExecute(object parameter) => true;

        public abstract void Execute(object parameter);

        /// <summary>
        /// Raises CanExecuteChanged for any subscribed listeners; with none attached it does
        /// nothing.
        /// </summary>
        protected void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, new EventArgs());
        }

        #endregion
    }
}
