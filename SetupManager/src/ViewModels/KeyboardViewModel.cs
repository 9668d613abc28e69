/*
 * Bridges an on-screen keyboard to whichever control is being edited: a plain TextBox or a
 * BindablePasswordBox. IsTextBox and IsPasswordBox choose which control InputText reads from and
 * writes to, and EnterCommand is supplied from outside.
 */
using SetupManager.Components;
using System.Windows.Controls;
using System.Windows.Input;

namespace SetupManager.ViewModels
{
    public class KeyboardViewModel : ViewModelBase
    {
        ICommand _enterCommand;
        public ICommand EnterCommand
        {
            get { return _enterCommand; }
            set { _enterCommand = value; OnPropertyChanged("EnterCommand"); }
        }
    
        bool _isPasswordBox;
        public bool IsPasswordBox
        {
            get { return _isPasswordBox; }
            set { _isPasswordBox = value; OnPropertyChanged("IsPasswordBox"); }
        }
        bool _isTextBox;
        public bool IsTextBox
        {
            get { return _isTextBox; }
            set { _isTextBox = value; OnPropertyChanged("IsTextBox"); }
        }

        public TextBox TextBox { get; set; }

        public BindablePasswordBox PasswordBox { get; set; }
        /// <summary>
        /// The getter gives the TextBox precedence when both flags are set, while the setter writes
        /// to both controls. Each flag needs its matching control property to be non-null. With
        /// neither flag set, reads give an empty string.
        /// </summary>
        public string InputText
        {
            get
            {
                if (IsTextBox)
                    return TextBox.Text;
                else if (IsPasswordBox)
                    return PasswordBox.Password;

                return string.Empty;
            }

            set
            {
                if (IsTextBox)
                    TextBox.Text = value;
                if (_isPasswordBox)
                    PasswordBox.Password = value;
                // Raised only from this setter; typing directly into the bound controls raises no
                // InputText notification.
                OnPropertyChanged("InputText");
            }
        }
    }
}
