using log4net;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SetupManager.Commands
{
    /// <summary>
    /// Base for commands whose work is awaited; the command cannot run again until the running
    /// call has finished.
    /// </summary>
    public abstract class AsyncCommandBase : ICommand
    {
        #region Fields

        /// <summary>
        /// One logger for all derived commands, named after this base type.
        /// </summary>
        protected static readonly ILog Log = LogManager.GetLogger(typeof(AsyncCommandBase));

        private bool _isExecuting;

        #endregion

        #region Events

        public event EventHandler CanExecuteChanged;

        #endregion

        #region Methods

        public bool CanExecute(object parameter) => !_isExecuting;

        /// <summary>
        /// An exception that the derived command lets through is logged here, since nothing awaits
        /// this call.
        /// </summary>
        public async void Execute(object parameter)
        {
            SetExecuting(true);
            try
            {
                await ExecuteAsync(parameter);
            }
            catch (Exception ex)
            {
                Log.Error($"Command [{GetType().Name}] failed.", ex);
            }
            finally
            {
                SetExecuting(false);
            }
        }

        protected abstract Task ExecuteAsync(object parameter);

        private void SetExecuting(bool isExecuting)
        {
            _isExecuting = isExecuting;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
