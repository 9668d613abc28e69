using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    /// <summary>
    /// An abstract base for dialog user controls that exposes an IsLoading flag and reports changes
    /// to it through INotifyPropertyChanged.
    /// </summary>
    public abstract class PtaUserControlBase : UserControl, INotifyPropertyChanged
    {
        private bool _isLoading;


        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                // CallerMemberName fills in "IsLoading". The event is raised on every assignment,
                // even when the value does not change.
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
