/*
 * Holds one on-screen button's label, name and grid column. Only changes to Content raise
 * PropertyChanged, so a bound view picks up relabelling but not later edits to Name or Column.
 */
using DalveRio.Pos.Terminal.UI.Properties;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalveRio.Pos.Terminal.UI.Models
{
    public class ButtonModel : INotifyPropertyChanged
    {
        private string _content;
        public string Content 
        {
            get => _content;
            set {
                _content = value;
                OnPropertyChanged();
            }
        }
        public string Name { get; set; }
        public int Column { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising the event when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
