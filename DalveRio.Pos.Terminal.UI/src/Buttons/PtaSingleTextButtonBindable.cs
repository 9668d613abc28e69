/*
 * Wraps a domain button object for binding. Text and Id are read from the wrapped object on every
 * access, while Selected is held locally in this wrapper.
 */
using System.Windows;

using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.UI.ViewModels;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public class PtaSingleTextButtonBindable : ViewModelBase, IButtonSingleTextBindable
    {
        private bool _selected;

        public static readonly DependencyProperty SelectedProperty =
            DependencyProperty.Register("Selected", typeof(bool), typeof(PtaSingleTextButtonBindable));

        public PtaSingleTextButtonBindable(IButtonSingleTextBindable domainObject)
        {
            DomainObject = domainObject;
        }

        public IButtonSingleTextBindable DomainObject { get; }

        public string Text => DomainObject.Text;
        public int Id => DomainObject.Id;

        public bool Selected
        {
            get => _selected;
            // Raises the property change notification on every assignment, even when the new value
            // equals the old one.
            set
            {
                _selected = value;
                OnPropertyChanged(nameof(Selected));
            }
        }
    }
}
