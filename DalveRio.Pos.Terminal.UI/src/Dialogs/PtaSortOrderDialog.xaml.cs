/*
 * Lets the user reorder a list of single-text items with up and down buttons and hands back the
 * new order. Items keeps the order it was given in. The grid selection feeds SelectedItem, which
 * the move handlers shift one place and then select again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for PtaSortOrderDialog.xaml
    /// </summary>
    public partial class PtaSortOrderDialog
    {
        public ObservableCollection<IButtonSingleTextBindable> Items { get; } = new ObservableCollection<IButtonSingleTextBindable>();

        public PtaSortOrderDialog(TerminalMessageType messageType, string[] args,
          IEnumerable<IButtonSingleTextBindable> items, DialogTimeout timeout = DialogTimeout.Sixty) : base(timeout)
        {
            InitializeComponent();

            Owner = TerminalProcessInfo.Instance.Shell;
            Message = TerminalProcessInfo.Instance.IntlText.GetMessage(messageType);
            ButtonControl.SetButtonProperties(Message);
            TitleIntlId.Text = Message.Id.ToString();
            TitleLabel.Text = Title = Message.Title;
            MessageText.Text = Message.FormatMessage(args);
            foreach (var button in ButtonControl.Buttons)
            {
                if (button == null)
                {
                    continue;
                }

                button.Click += Button_OnClick;
            }

            foreach (var i in items)
                Items.Add(i);
        }

        public IIntlTextProvider IntlText
        {
            get { return TerminalProcessInfo.Instance.IntlText; }
        }

        /// <summary>
        /// Returns the live Items collection, so callers see its order at the moment they enumerate
        /// it.
        /// </summary>
        public IEnumerable<IButtonSingleTextBindable> GetNewSortedList()
        {
            return Items;
        }

        protected void UpButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var item = SelectedItem;
            if (item == null)
                return;
            int index = Items.IndexOf(item);
            // Also stops when the item is already first or when IndexOf finds nothing (-1).
            if (index <= 0)
                return;
            // The post-decrement removes at the old index and inserts one place earlier; for
            // example, an item at 3 is removed from 3 and reinserted at 2.
            Items.RemoveAt(index--);
            Items.Insert(index, item);
            // Removal takes the item out of the grid, so it is selected again and scrolled into
            // view.
            ItemsGrid.SelectedItem = item;
            if (SelectedItem != null)
                ItemsGrid.ScrollIntoView(ItemsGrid.SelectedItem);
        }

        protected void DownButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var item = SelectedItem;
            if (item == null)
                return;
            int index = Items.IndexOf(item);
            // The last item cannot move down.
            if (index >= Items.Count - 1)
                return;
            // The post-increment removes at the old index and inserts one place later; for
            // example, in a list of four, an item at 1 ends up at 2.
            Items.RemoveAt(index++);
            Items.Insert(index, item);
            ItemsGrid.SelectedItem = item;
            if (SelectedItem != null)
                ItemsGrid.ScrollIntoView(ItemsGrid.SelectedItem);
        }

        public IButtonSingleTextBindable SelectedItem { get; set; }
    }
}
