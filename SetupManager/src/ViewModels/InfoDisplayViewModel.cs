/*
 * One name/value row, such as an entry in the hardware summary list. Both setters raise change
 * notifications so edits show in bound views.
 */
using SetupManager.Commands;
using SetupManager.Components;
using SetupManager.Services;
using SetupManager.Stores;

namespace SetupManager.ViewModels
{
    public class InfoDisplayViewModel:ViewModelBase
    {
        private string _name;
        private string _value;

        /// <summary>
        /// Goes through the property setters, so notifications are raised, though no one can be
        /// subscribed yet during construction.
        /// </summary>
        public InfoDisplayViewModel(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }
    }
}
