/*
 * Base for view models that need a connect manager. It stores the manager for derived classes and
 * provides change notification itself, so it lacks ViewModelBase's logger and Dispose.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DalveRio.TWS.ConnectManagement;
using SetupManager.Annotations;

namespace SetupManager.ViewModels
{
    public class UpdateViewModelBase : INotifyPropertyChanged
    {
        protected IClientConnectManager ConnectManager { get; }

        /// <summary>
        /// Protected, so only derived classes can create it; the manager is fixed once set.
        /// </summary>
        protected UpdateViewModelBase(IClientConnectManager connectManager)
        {
            ConnectManager = connectManager;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Invokes PropertyChanged only when there are subscribers; propertyName defaults to
            // the calling member's name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
