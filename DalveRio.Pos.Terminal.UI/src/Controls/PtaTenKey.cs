/*
 * Builds a 4-by-4 WPF numeric keypad that reports input through two events. Digit buttons raise
 * KeyPressed with their character. Clear, ShiftUp, Backspace and Close raise ActionButtonPressed
 * carrying the button itself, leaving the meaning of each action to the subscriber. Digits 7-9,
 * 4-6 and 1-3 fill columns 0 to 2 of rows 0 to 2, and row 3 holds Clear, 0 and 00. Column 3 stacks
 * ShiftUp, Backspace and a Close button spanning the last two rows. Cell size uses the shared
 * PtaKeyboard.KeySpacing, so keys match the character keyboard.
 */
using System.Windows;
using System.Windows.Controls;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Shapes;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public class PtaTenKey
    {
        #region Events

        public event KeyboardCharacterPressedHandler KeyPressed;

        public event ActionButtonPressedHandler ActionButtonPressed;

        #endregion

        public Grid Create()
        {
            // One cell is a key plus spacing on both sides. With KeySpacing 1 the grid is 4 * (2 +
            // KeyboardButtonWidth) wide and 4 * (2 + KeyboardButtonHeight) high, split evenly by
            // equal star rows and columns.
            double height = 2 * PtaKeyboard.KeySpacing.Top + FontSizes.KeyboardButtonHeight;
            double width = 2 * PtaKeyboard.KeySpacing.Left + FontSizes.KeyboardButtonWidth;

            Grid layoutGrid = new Grid() { Width = width * 4, Height = height * 4 };

            for (int i = 0; i < 4; ++i)
            {
                layoutGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                layoutGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            }

            char[] topValues = new char[] { '7', '8', '9' };
            char[] middleValues = new char[] { '4', '5', '6' };
            char[] bottomValues = new char[] { '1', '2', '3' };

            // Each pass fills one column of the three digit rows, so i = 0 places 7, 4 and 1 in
            // column 0.
            for (int i = 0; i < 3; ++i)
            {
                KeyboardButton button = new KeyboardButton(topValues[i], true) { Margin = PtaKeyboard.KeySpacing };

                button.ButtonPressed += this.CharacterButtonPressed;

                Grid.SetRow(button, 0);
                Grid.SetColumn(button, i);

                layoutGrid.Children.Add(button);

                button = new KeyboardButton(middleValues[i], true) { Margin = PtaKeyboard.KeySpacing };

                button.ButtonPressed += this.CharacterButtonPressed;

                Grid.SetRow(button, 1);
                Grid.SetColumn(button, i);

                layoutGrid.Children.Add(button);

                button = new KeyboardButton(bottomValues[i], true) { Margin = PtaKeyboard.KeySpacing };

                button.ButtonPressed += this.CharacterButtonPressed;

                Grid.SetRow(button, 2);
                Grid.SetColumn(button, i);

                layoutGrid.Children.Add(button);
            }

            DialogActionButton clearButton = new DialogActionButton((uint)ButtonLabelId.Clear, ButtonImageId.Clear) { Background = PtaColor.Blue5Brush, Margin = PtaKeyboard.KeySpacing };
            clearButton.ButtonPressed += this.OnActionButtonPressed;

            Grid.SetRow(clearButton, 3);
            Grid.SetColumn(clearButton, 0);

            layoutGrid.Children.Add(clearButton);

            KeyboardButton zeroButton = new KeyboardButton('0', true) { Margin = PtaKeyboard.KeySpacing };
            zeroButton.ButtonPressed += this.CharacterButtonPressed;

            Grid.SetRow(zeroButton, 3);
            Grid.SetColumn(zeroButton, 1);

            layoutGrid.Children.Add(zeroButton);

            DialogActionButton doubleZeroButton = new DialogActionButton(0, "00") { Background = PtaColor.White1Brush, Margin = PtaKeyboard.KeySpacing };
            // The double-zero key listens to Click rather than ButtonPressed. It raises KeyPressed
            // twice with '0', so subscribers see two separate zero presses, not one two-character
            // value.
            doubleZeroButton.Click += (sender, args) =>
                {
                    this.CharacterButtonPressed('0');
                    this.CharacterButtonPressed('0');
                };

            Grid.SetRow(doubleZeroButton, 3);
            Grid.SetColumn(doubleZeroButton, 2);

            layoutGrid.Children.Add(doubleZeroButton);

            DialogActionButton modifierActionButton = new DialogActionButton((uint)ButtonLabelId.ShiftUp, ButtonImageId.ShiftUp) { Background = PtaColor.Blue1Brush, Margin = PtaKeyboard.KeySpacing };
            modifierActionButton.ButtonPressed += this.OnActionButtonPressed;

            Grid.SetRow(modifierActionButton, 0);
            Grid.SetColumn(modifierActionButton, 3);

            layoutGrid.Children.Add(modifierActionButton);

            DialogActionButton backspaceButton = new DialogActionButton((uint)ButtonLabelId.Backspace, "<<") { Background = PtaColor.Blue1Brush, Margin = PtaKeyboard.KeySpacing };
            backspaceButton.ButtonPressed += this.OnActionButtonPressed;

            Grid.SetRow(backspaceButton, 1);
            Grid.SetColumn(backspaceButton, 3);

            layoutGrid.Children.Add(backspaceButton);

            DialogActionButton closeActionButton = new DialogActionButton((uint)ButtonLabelId.Close, ButtonImageId.Close) { Background = PtaColor.Blue1Brush, Margin = PtaKeyboard.KeySpacing };
            closeActionButton.ButtonPressed += this.OnActionButtonPressed;

            Grid.SetRow(closeActionButton, 2);
            // Close spans rows 2 and 3, filling column 3 beside both the 1-3 row and the bottom
            // row.
            Grid.SetRowSpan(closeActionButton, 2);
            Grid.SetColumn(closeActionButton, 3);

            layoutGrid.Children.Add(closeActionButton);

            return layoutGrid;
        }

        /// <summary>
        /// Forwards the pressed action button unchanged; with no subscriber the press is dropped.
        /// </summary>
        private void OnActionButtonPressed(DialogActionButton button)
        {
            if (this.ActionButtonPressed != null)
            {
                this.ActionButtonPressed(button);
            }
        }

        /// <summary>
        /// Shared by every digit button and the double-zero key; nothing is raised when KeyPressed
        /// has no subscriber.
        /// </summary>
        private void CharacterButtonPressed(char character)
        {
            if (this.KeyPressed != null)
            {
                this.KeyPressed(character);
            }
        }
    }
}
