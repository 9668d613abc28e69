/*
 * Holds a message for display plus a derived HasMessage flag the view can bind to show or hide it.
 */
using System;
using SetupManager.ViewModels;

namespace SetupManager.ViewModels
{
    public class MessageViewModel : ViewModelBase
    {
        private string _message;
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                OnPropertyChanged(nameof(Message));
                // HasMessage has no setter, so its change is announced here whenever Message
                // changes.
                OnPropertyChanged(nameof(HasMessage));
            }
        }

        public bool HasMessage
        {
            get
            {
                // Null or empty means no message; whitespace-only text still counts as one.
                return !String.IsNullOrEmpty(this.Message);
            }
        }
    }
}
