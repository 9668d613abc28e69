/*
 * Shows a titled, formatted terminal message above a list of single-text choices, and lets the
 * user pick several of them. The constructor loads the message, hooks the dialog's action buttons
 * to the base class close handler, and fills Items sorted by text. Picks are gathered in one
 * private list, which two paths update: the SelectedButton property callback and the choice button
 * click handler. Callers read the result through SelectedButtons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.UI.Buttons;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for PtaChoiceBoxDialog.xaml
    /// </summary>
    public partial class PtaChoiceBoxDialog
    {
        /// <summary>
        /// Tracks selection when a button's bound value changes: a button that reports Selected is
        /// added once and kept, any other is removed, so the list holds no duplicates. A null new
        /// value leaves the list untouched.
        /// </summary>
        public static readonly System.Windows.DependencyProperty SelectedButtonProperty = System.Windows.DependencyProperty.Register(
          "SelectedButton", typeof (PtaSingleTextButtonBindable), typeof (PtaChoiceBoxDialog), new System.Windows.PropertyMetadata(null,
            (o, args) =>
            {
              var dialog = (PtaChoiceBoxDialog)o;
              var button = args.NewValue as PtaSingleTextButtonBindable;
              if (button == null)
                return;
              if (button.Selected)
              {
                if (!dialog._selectedButtons.Contains(button))
                  dialog._selectedButtons.Add(button);
              }
              else
                dialog._selectedButtons.Remove(button);
            }));

        /// <summary>
        /// Filled once in the constructor in ascending Text order; the view binds to it.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<PtaSingleTextButtonBindable> Items { get; } = new System.Collections.ObjectModel.ObservableCollection<PtaSingleTextButtonBindable>();

        /// <summary>
        /// Both the property callback and ChoiceButton_OnClick check Contains before adding, so an
        /// item appears here at most once.
        /// </summary>
        private readonly List<PtaSingleTextButtonBindable> _selectedButtons = new List<PtaSingleTextButtonBindable>();

        public PtaChoiceBoxDialog(TerminalMessageType messageType, string[] args,
          IEnumerable<PtaSingleTextButtonBindable> items, DialogTimeout timeout = DialogTimeout.Sixty)
          : base(timeout)
        {
            InitializeComponent();

            Owner = TerminalProcessInfo.Instance.Shell;
            Message = TerminalProcessInfo.Instance.IntlText.GetMessage(messageType);
            TitleIntlId.Text = Message.Id.ToString();
            TitleLabel.Text = Title = Message.Title;
            MessageText.Text = Message.FormatMessage(args);

            // Button captions come from the message before the buttons are walked, and null slots
            // in Buttons are skipped.
            ButtonControl.SetButtonProperties(Message);
            foreach (var button in ButtonControl.Buttons)
            {
                if (button == null)
                {
                    continue;
                }

                button.Click += Button_OnClick;
            }

            foreach (var i in items.OrderBy(i => i.Text))
                Items.Add(i);
        }

        private PtaSingleTextButtonBindable SelectedButton
        {
            get
            {
                return (PtaSingleTextButtonBindable)this.GetValue(SelectedButtonProperty);
            }
            set
            {
                this.SetValue(SelectedButtonProperty, value);
            }
        }

        /// <summary>
        /// Exposes the live list rather than a copy.
        /// </summary>
        public IEnumerable<PtaSingleTextButtonBindable> SelectedButtons => _selectedButtons;

        private void ChoiceButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var button = (PtaSingleTextButton)sender;
            var itemBindable = button.ButtonBindable;
            // Reads Selected as it stands when the click arrives. An item that is not marked
            // Selected and not yet listed is added, and every other case removes it; for example,
            // a click on a listed item drops it.
            if (!itemBindable.Selected && !_selectedButtons.Contains(itemBindable))
                _selectedButtons.Add(itemBindable);
            else
                _selectedButtons.Remove(itemBindable);
        }
    }
}
