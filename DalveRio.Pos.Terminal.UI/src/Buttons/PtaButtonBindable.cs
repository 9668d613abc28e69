/*
 * Bindable wrapper that pairs a ButtonType with a domain object, forwards that object's two texts
 * and holds a ButtonState that raises change notices.
 */
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.UI.ViewModels;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public class PtaButtonBindable : ViewModelBase, IButtonBindable
    {
        private int _buttonState;

        public PtaButtonBindable(ButtonType buttonType, IButtonBindable domainObject)
        {
            ButtonType = buttonType;
            DomainObject = domainObject;
        }

        public ButtonType ButtonType { get; }

        public IButtonBindable DomainObject { get; }

        /// <summary>
        /// Read through to the domain object on every access; no change notice is raised for these.
        /// </summary>
        public string ButtonText1 => DomainObject.ButtonText1;
        public string ButtonText2 => DomainObject.ButtonText2;

        public int ButtonState
        {
            get { return _buttonState; }
            set
            {
                _buttonState = value;
                // Raises the notice on every set, even when the value is unchanged.
                OnPropertyChanged(nameof(ButtonState));
            }
        }
    }
}
