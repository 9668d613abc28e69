/*
 * Backs one input field of a form: its label, value, submit-button text, and whether it shows as a
 * password box or a plain text box. Each of these raises PropertyChanged when it changes.
 * FieldValue also pushes its value into an attached WinForms TextBox when one is set. Completed
 * lets callers signal that the field is done.
 */
using DalveRio.Pos.Terminal.UI.Properties;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Models
{
    public class FormFieldModel : INotifyPropertyChanged
    {
        private string _fieldValue;
        public string FieldName 
        {
            get => _fieldName; 
            set
            {
                _fieldName = value;
                OnPropertyChanged();
            }
        }
        public string FieldValue 
        {
            get => _fieldValue; 
            set
            {
                // The TextBox is written before the field and the notification, so it already
                // shows the new value when PropertyChanged handlers run. With no TextBox attached,
                // only the stored value changes.
                if (FieldTextBox != null) FieldTextBox.Text = value;
                _fieldValue = value;
                OnPropertyChanged();
            }
        }
        public string SubmitButtonText { 
            get => _submitButtonText;
            set
            {
                _submitButtonText = value;
                OnPropertyChanged();
            }
        }
        private string _fieldName;
        private string _submitButtonText;
        private bool _isPasswordField;
        private TextBox _fieldTextBox;
        /// <summary>
        /// Both flags read false until IsPasswordBoxField is first assigned.
        /// </summary>
        private bool _isTextBoxField;
        public bool IsPasswordBoxField 
        {
            get => _isPasswordField; 
            set
            {
                _isPasswordField = value;
                // IsTextBoxField has no setter, so it is kept as the inverse here. Its change is
                // announced by name because CallerMemberName would only supply IsPasswordBoxField.
                _isTextBoxField = !value;
                OnPropertyChanged();
                OnPropertyChanged("IsTextBoxField");
            }
        }
        public bool IsTextBoxField { get => _isTextBoxField; }

        public TextBox FieldTextBox 
        { 
            get => _fieldTextBox; 
            set {
                _fieldTextBox = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event EventHandler Completed;

        public void OnCompleted()
        {
            // Raised with null event args, so handlers must not rely on the second parameter.
            Completed?.Invoke(this, null);
        }
    }
}
