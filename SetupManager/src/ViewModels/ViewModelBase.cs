/*
 * Common base for the screens' view models, giving them change notification, one shared log4net
 * logger and a Dispose that derived classes can override.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using log4net;
using SetupManager.Annotations;


namespace SetupManager.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Static, so every derived view model shares this single logger named after ViewModelBase,
        /// not after the derived type.
        /// </summary>
        protected static readonly ILog Log = LogManager.GetLogger(typeof(ViewModelBase));

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName=null)
        {
            // The null-conditional call skips raising the event when there are no subscribers;
            // with no argument the compiler fills in the calling property's name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Releases nothing here; derived classes override it to clean up their own resources.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
