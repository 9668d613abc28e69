/*
 * Types into SearchTextBox and EditableListItem by clicking named buttons of a
 * POSKeyboard2Control. The tests check the text built, how clear, enter and cancel end entry, and
 * when list items raise Deleted.
 */
using System;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Controls;
using Xunit;

namespace DalveRio.Tests.TerminalUI
{
    [Collection("WinForms")]
    public class TextEntryTests
    {
        /// <summary>
        /// Buttons are named _&lt;key&gt;KeyPadButton, so Press(keyboard, "h") clicks
        /// _hKeyPadButton.
        /// </summary>
        private static void Press(Control keyboard, params string[] keys)
        {
            foreach (string key in keys)
                Ui.Click(Ui.Find<KeypadButton>(keyboard, "_" + key + "KeyPadButton"));
        }

        [Fact]
        public void SearchTextBoxTypedFromKeyboard()
        {
            var keyboard = new POSKeyboard2Control();
            var box = new SearchTextBox(keyboard) { MaxQueryLength = 5 };
            int changes = 0;
            box.QueryTextChanged += (s, e) => changes++;
            Assert.Equal("", box.QueryText);

            box.Active = true;
            // Letters come out upper case and hundreds adds 00. H, I, 00 and 7 fill the
            // five-character limit, so the x is dropped.
            Press(keyboard, "h", "i", "hundreds", "seven", "x");
            Assert.Equal("HI007", box.QueryText);
            // Back removes the 7, and the comma takes the freed place.
            Press(keyboard, "back", "comma");
            Assert.Equal("HI00,", box.QueryText);
            Assert.True(changes >= 6);

            // Clear then enter deactivates the box and restores the "search" label; the keys
            // pressed after that leave the query empty.
            Press(keyboard, "clear", "enter");
            Assert.False(box.Active);
            Assert.Equal("search", Ui.Find<Label>(box, "_searchLabel").Text);
            Press(keyboard, "a");
            Assert.Equal("", box.QueryText);
        }

        [Fact]
        public void ListItemsDeleteAndEdit()
        {
            var item = new DeletableListItem { Text = "Soup" };
            object deleted = null;
            item.Deleted += (s, e) => deleted = s;
            Ui.Click(Ui.Find<GlassButton>(item, "_deleteButton"));
            Assert.Same(item, deleted);
            Assert.Equal("Soup", item.Text);

            var keyboard = new POSKeyboard2Control();
            var editable = new EditableListItem(keyboard) { Text = "T" };
            deleted = null;
            editable.Deleted += (s, e) => deleted = s;
            editable.Editing = true;
            // Typing appends to the existing T: adding E, A, a space and 1 gives "TEA 1".
            Press(keyboard, "e", "a", "space", "one");
            Press(keyboard, "enter");
            Assert.False(editable.Editing);
            Assert.Equal("TEA 1", editable.Text);
            // After enter the item is no longer editing, so further keys leave the text unchanged
            // and no Deleted is raised.
            Press(keyboard, "b");
            Assert.Equal("TEA 1", editable.Text);
            Assert.Null(deleted);

            editable.Editing = true;
            // Cancel while editing raises Deleted with the item itself as sender.
            Press(keyboard, "cancel");
            Assert.Same(editable, deleted);
        }
    }
}
