/*
 * Base for bindable view models. OnPropertyChanged raises PropertyChanged, and when no name is
 * passed the compiler fills in the calling member's name. Dispose does nothing here and is virtual
 * so subclasses can free their resources.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DalveRio.Pos.Terminal.UI.Properties;
using log4net;

namespace DalveRio.Pos.Terminal.UI.ViewModels
{
    /// <summary>
    /// Base of the bindable button wrappers: raises PropertyChanged for the named property.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        protected static readonly ILog Log = LogManager.GetLogger(typeof(ViewModelBase));

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional invoke makes raising with no subscribers do nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
        }
    }
}
