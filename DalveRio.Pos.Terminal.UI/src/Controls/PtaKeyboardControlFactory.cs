/*
 * Maps a PtaKeyboardType to a concrete PtaKeyboard. Only Qwerty is handled, and any other value
 * returns null. QwertyPtaKeyboard fixes three character rows of 10, 9 and 9 keys, and the base
 * class adds the space bar.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public static class PtaKeyboardControlFactory
    {
        public static PtaKeyboard CreateKeyboard(PtaKeyboardType type)
        {
            switch (type)
            {
                case PtaKeyboardType.Qwerty:
                    return new QwertyPtaKeyboard();
            }

            return null;
        }

        private class QwertyPtaKeyboard : PtaKeyboard
        {
            public QwertyPtaKeyboard()
            {
                List<List<char>> rows = new List<List<char>> { 
                    new List<char> { 'Q', 'W', 'E', 'R', 'T', 'Y', 'U', 'I', 'O', 'P' },
                    new List<char> { 'A', 'S', 'D', 'F', 'G', 'H', 'J', 'K', 'L' },
                    new List<char> { 'Z', 'X', 'C', 'V', 'B', 'N', 'M', ',', '-' },
                };

                this.Rows = rows;
            }

            public override List<List<char>> Rows
            {
                get;
            }
        }
    }
}
