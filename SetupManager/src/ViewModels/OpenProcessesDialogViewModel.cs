/*
 * Holds the title, message and list of process names shown by the open-processes dialog; each
 * setter raises a change notification only when the assigned value differs from the stored one.
 */
using System.Collections.Generic;

namespace SetupManager.ViewModels
{
    public class OpenProcessesDialogViewModel : ViewModelBase
    {
        /// <summary>
        /// The list is kept exactly as passed in.
        /// </summary>
        public OpenProcessesDialogViewModel(string title, string message, List<string> listBoxItems)
        {
            Title = title;
            Message = message;
            ProcessesToClose = listBoxItems;
        }

        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                if (value == _title) return;
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        private string _message;
        public string Message
        {
            get => _message;
            set
            {
                if (value == _message) return;
                _message = value;
                OnPropertyChanged(nameof(Message));
            }
        }
        private List<string> _processesToClose;
        public List<string> ProcessesToClose
        {
            get => _processesToClose;
            set
            {
                // Lists compare by reference here: assigning the same list instance after changing
                // its contents raises nothing, so the view refreshes only when a different list is
                // assigned.
                if (value == _processesToClose) return;
                _processesToClose = value;
                OnPropertyChanged(nameof(ProcessesToClose));
            }
        }
    }
}
