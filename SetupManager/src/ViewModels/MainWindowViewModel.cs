/*
 * Window-level view model that creates its own ConnectManager at construction and implements
 * change notification on its own rather than deriving from ViewModelBase.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using DalveRio.TWS.ConnectManagement;
using Prism.Commands;
using SetupManager.Annotations;

namespace SetupManager.ViewModels
{
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        ConnectManager _connectManager = null;

        public MainWindowViewModel()
        {
            _connectManager = new ConnectManager();
        }

        private void Close(object obj)
        {
            System.Windows.Application.Current.MainWindow.Close();
        }

        public ICommand EnterCommand
        {
            // Each read returns a new DelegateCommand around EnterClick, so two reads never give
            // the same instance.
            get => new DelegateCommand<object>(EnterClick);
        }
        public void EnterClick(object parameter)
        {

        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the null-conditional call does nothing; the caller's member name
            // fills propertyName when it is omitted.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
