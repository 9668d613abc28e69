/*
 * Shows a titled terminal message and a list of buttons ordered by their first caption. It closes
 * as soon as one is tapped and keeps that button's data in SelectedButton. The dialog's action
 * buttons go to the base class close handler instead.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.UI.Buttons;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for PtaListBoxDialog.xaml
    /// </summary>
    public partial class PtaListBoxDialog 
    {
        public ObservableCollection<PtaButtonBindable> Items { get; } = new ObservableCollection<PtaButtonBindable>();

        public PtaListBoxDialog(TerminalMessageType messageType, string[] args,
          IEnumerable<PtaButtonBindable> items, DialogTimeout timeout = DialogTimeout.Sixty)
          : base(timeout)
        {
            InitializeComponent();

            Owner = TerminalProcessInfo.Instance.Shell;
            Message = TerminalProcessInfo.Instance.IntlText.GetMessage(messageType);
            TitleIntlId.Text = Message.Id.ToString();
            TitleLabel.Text = Title = Message.Title;
            MessageText.Text = Message.FormatMessage(args);

            ButtonControl.SetButtonProperties(Message);
            foreach (var button in ButtonControl.Buttons)
            {
                if (button == null)
                {
                    continue;
                }

                button.Click += Button_OnClick;
            }

            // Sorted ascending by ButtonText1 only, once at construction.
            foreach (var i in items.OrderBy(i=>i.ButtonText1))
                Items.Add(i);
        }

        public PtaButtonBindable SelectedButton { get; private set; }

        private void ButtonBase_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var button = (PtaButton)sender;
            // Sets DialogResult to true directly and closes, without going through the base class
            // close path.
            SelectedButton = button.ButtonBindable;
            DialogResult = true;
            this.Close();
        }
    }
}
