/*
 * Builds a four-row on-screen QWERTY keyboard as bindable ButtonModel collections and relabels
 * them for shift. Each button's name encodes its row and column, and its label is looked up from
 * the active layout by parsing that name back. CreateButtons must run before ChangeButtonsContent.
 * After toggling ShiftEnabled, a caller calls ChangeButtonsContent to refresh labels, since
 * setting ShiftEnabled raises no notification.
 */
using DalveRio.Pos.Terminal.UI.Properties;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalveRio.Pos.Terminal.UI.Models
{
    public class KeyboardModel : INotifyPropertyChanged
    {
        protected string[] DefaultContent { get; set; }
        protected string[] ShiftContent { get; set; }

        public bool ShiftEnabled { get; set; }

        /// <summary>
        /// The layout is chosen by ShiftEnabled on every read, so each lookup follows the current
        /// shift state.
        /// </summary>
        public string[] Content { get => ShiftEnabled ? ShiftContent : DefaultContent; }

        public ObservableCollection<ButtonModel> ButtonsRow1 { get; private set; }
        public ObservableCollection<ButtonModel> ButtonsRow2 { get; private set; }
        public ObservableCollection<ButtonModel> ButtonsRow3 { get; private set; }
        public ObservableCollection<ButtonModel> ButtonsRow4 { get; private set; }

        public KeyboardModel()
        {
            ShiftEnabled = false;
            DefaultContent = new String[]
            {
                "`1234567890-=", 
                "qwertyuiop[]\\", 
                "asdfghjkl;'", 
                "zxcvbnm,./"
            };
            // Each shifted row has the same length as its default row (13, 13, 11 and 10), so
            // buttons built in one state can be relabelled in the other.
            ShiftContent = new String[]
            {
                "~!@#$%^&*()_+",
                "QWERTYUIOP{}|",
                "ASDFGHJKL:\"",
                "ZXCVBNM<>?"
            };
        }
        public string GetButtonContent(string name)
        {
            // Names have the form btn_row_column, with a one-based row and a zero-based column.
            // For example, btn_2_3 gives row index 1 and column 3, which is 'r' unshifted or 'R'
            // shifted.
            string[] s_array = name.Split('_');
            int row = Convert.ToInt32(s_array[1]) - 1;
            int index = Convert.ToInt32(s_array[2]);

            return Content[row][index].ToString();
        }
        public void ChangeButtonsContent()
        {
            ChangeButtonsContent(ButtonsRow1, 0);
            ChangeButtonsContent(ButtonsRow2, 1);
            ChangeButtonsContent(ButtonsRow3, 2);
            ChangeButtonsContent(ButtonsRow4, 3);
        }

        public void CreateButtons()
        {
            // Creates new collections on each call, labelled from the current shift state.
            ButtonsRow1 = CreateButtons(0);
            ButtonsRow2 = CreateButtons(1);
            ButtonsRow3 = CreateButtons(2);
            ButtonsRow4 = CreateButtons(3);
        }

        private void ChangeButtonsContent(ObservableCollection<ButtonModel> buttons, int row)
        {
            // Indexes the collection up to the row's character count, so the collection must come
            // from CreateButtons for the same row.
            for (int i = 0; i < Content[row].Length; i++)
                buttons[i].Content = GetButtonContent(buttons[i].Name);
        }
        private ObservableCollection<ButtonModel> CreateButtons(int row)
        {
            ObservableCollection<ButtonModel> buttons = new ObservableCollection<ButtonModel>();
            for (int i = 0; i < Content[row].Length; i++)
            {
                // The row is stored one-based in the name, matching the minus one in
                // GetButtonContent.
                string name = String.Format("btn_{0}_{1}", row + 1, i);
                buttons.Add(new ButtonModel { 
                    Name = name, 
                    Column = i, 
                    Content = GetButtonContent(name) 
                });
            }
            return buttons;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
