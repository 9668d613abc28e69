/*
 * Builds a WPF keyboard from character rows supplied by a subclass. Create puts each row in its
 * own Grid of star columns inside a container Grid and adds a space bar row at the bottom. Every
 * button's ButtonPressed goes through CharacterButtonPressed to the KeyPressed event. PtaTenKey
 * also reads the static KeySpacing, so changing it alters every keyboard built afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Security;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Shapes;
using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public abstract class PtaKeyboard
    {
        public static Thickness KeySpacing = new Thickness(1);

        public event KeyboardCharacterPressedHandler KeyPressed;

        public abstract List<List<char>> Rows
        {
            get;
        }

        public Grid Create()
        {
            int maxKeysInRow = Rows.Max(r => r.Count);
            // The container is sized for the longest row, and each key takes its width plus left
            // spacing on both sides. With KeySpacing 1 and ten keys, the width is 10 * 2 + 10 *
            // KeyboardButtonWidth.
            double width = maxKeysInRow * KeySpacing.Left * 2 + maxKeysInRow * FontSizes.KeyboardButtonWidth;
            double height = KeySpacing.Top * 2 + FontSizes.KeyboardButtonHeight;

            // The height is one key height per character row plus one for the space bar. This
            // makes each star row come out exactly one key height, the same as the fixed last row.
            Grid container = new Grid() { Width = width, Height = height * (this.Rows.Count + 1) };

            for (int i = 0; i < this.Rows.Count; ++i)
            {
                List<char> characters = this.Rows[i];
                container.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });

                // Each row Grid is sized to its own key count, so a row with fewer keys is
                // narrower than the container.
                Grid row = new Grid() { Width = characters.Count * KeySpacing.Left * 2 + characters.Count * FontSizes.KeyboardButtonWidth, Height = height };

                Grid.SetRow(row, i);

                for (int j = 0; j < characters.Count; ++j)
                {
                    row.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

                    KeyboardButton characterButton = new KeyboardButton(characters[j], false) { Margin = KeySpacing };
                    characterButton.ButtonPressed += this.CharacterButtonPressed;

                    Grid.SetColumn(characterButton, j);

                    row.Children.Add(characterButton);
                }

                container.Children.Add(row);
            }

            container.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(height) });

            // The space bar has no column and no margin, so it sits in the container's single
            // column at 60 percent of the keyboard width.
            KeyboardButton spaceButton = new KeyboardButton(' ', false) { Width = 0.6 * width };
            spaceButton.ButtonPressed += this.CharacterButtonPressed;

            Grid.SetRow(spaceButton, this.Rows.Count);

            container.Children.Add(spaceButton);

            return container;
        }

        private void CharacterButtonPressed(char character)
        {
            if (this.KeyPressed != null)
            {
                this.KeyPressed(character);
            }
        }
    }
}
