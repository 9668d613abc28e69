/*
 * Builds a four-row numeric keypad as bindable ButtonModel collections, using the same
 * btn_row_column naming and name parsing as the keyboard model. The rows hold 7 to 9, 4 to 6, 1 to
 * 3, and a bottom row of two buttons labelled 0 and 00. CreateButtons must be called before the
 * ButtonsRow properties hold anything.
 */
using DalveRio.Pos.Terminal.UI.Properties;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalveRio.Pos.Terminal.UI.Models
{
    public class NumpadModel : INotifyPropertyChanged
    {
        protected string[] Content
        {
            get;
            set;
        }
        public ObservableCollection<ButtonModel> ButtonsRow1 { get; private set; }
        public ObservableCollection<ButtonModel> ButtonsRow2 { get; private set; }
        public ObservableCollection<ButtonModel> ButtonsRow3 { get; private set; }
        public ObservableCollection<ButtonModel> ButtonsRow4 { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public NumpadModel()
        {
            // The last string only makes the bottom row two buttons long; its second button's
            // label is replaced in GetButtonContent.
            Content = new String[]
            {
                "789",
                "456",
                "123",
                "00"
            };
        }
        public string GetButtonContent(string name)
        {
            string[] s_array = name.Split('_');
            int row = Convert.ToInt32(s_array[1]) - 1;
            int index = Convert.ToInt32(s_array[2]);
            // btn_4_1 parses to row 3, index 1, the second bottom button. It is labelled "00"
            // instead of the single '0' at that position, while btn_4_0 still yields "0".
            if(row == 3 && index == 1)
            {
                return "00";
            }
            return Content[row][index].ToString();
        }

        public void CreateButtons()
        {
            ButtonsRow1 = CreateButtons(0);
            ButtonsRow2 = CreateButtons(1);
            ButtonsRow3 = CreateButtons(2);
            ButtonsRow4 = CreateButtons(3);
        }
        private ObservableCollection<ButtonModel> CreateButtons(int row)
        {
            ObservableCollection<ButtonModel> buttons = new ObservableCollection<ButtonModel>();
            // The button count per row follows the length of its Content string: 3, 3, 3 and 2.
            for (int i = 0; i < Content[row].Length; i++)
            {
                string name = String.Format("btn_{0}_{1}", row + 1, i);
                buttons.Add(new ButtonModel
                {
                    Name = name,
                    Column = i,
                    Content = GetButtonContent(name)
                });
            }
            return buttons;
        }
    }
}
