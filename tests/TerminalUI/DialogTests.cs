/*
 * Drives modal dialogs from inside their own message loop. MessageDialog.Show blocks until the
 * dialog closes, so a WinForms timer polls the open forms until the dialog is visible and then
 * lets a callback press a button. The tests check which buttons appear, their captions, mouse-over
 * effects, the returned result, and that a longer message makes the dialog taller. A separate test
 * checks that a countdown dialog closes by itself.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Dialogs;
using Xunit;

namespace DalveRio.Tests.TerminalUI
{
    [Collection("WinForms")]
    public class DialogTests
    {
        /// <summary>
        /// Shows the message dialog and, once it is on screen, hands it to act (which presses a
        /// button); returns what Show returned.
        /// </summary>
        private static DialogResult Show(Action<MessageDialog> act, string message, bool showMousePointer, bool includeCancel, string[] texts)
        {
            // A WinForms timer ticks on the UI thread inside the modal loop that Show runs, so the
            // callback can touch the dialog directly.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    // The timer stops before the callback runs, so a slow callback or a dialog
                    // that is still visible cannot cause a second press.
                    timer.Stop();
                    act(dialog);
                };
                timer.Start();
                // Returns only after the callback has closed the dialog; the timer is disposed
                // after that.
                return MessageDialog.Show(message, showMousePointer, "Title", includeCancel, texts);
            }
        }

        [Fact]
        public void MessageDialogShowsItsButtonsAndText()
        {
            int shortHeight = 0, longHeight = 0;
            DialogResult result = Show(d =>
            {
                shortHeight = d.Height;
                // Without includeCancel only OK is shown, and showMousePointer true turns on the
                // hover effects.
                Assert.False(Ui.Find<GlassButton>(d, "_cancelButton").Visible);
                Assert.True(Ui.Find<GlassButton>(d, "_okButton").ShowMouseOverEffects);
                Ui.Click(Ui.Find<GlassButton>(d, "_okButton"));
            }, "Short", true, false, null);
            Assert.Equal(DialogResult.OK, result);

            result = Show(d =>
            {
                longHeight = d.Height;
                Assert.Equal("Keep", Ui.Find<GlassButton>(d, "_okButton").Text);
                Assert.Equal("Drop", Ui.Find<GlassButton>(d, "_cancelButton").Text);
                Assert.True(Ui.Find<GlassButton>(d, "_cancelButton").Visible);
                Assert.False(Ui.Find<GlassButton>(d, "_okButton").ShowMouseOverEffects);
                Ui.Click(Ui.Find<GlassButton>(d, "_cancelButton"));
            }, string.Join("\n", Enumerable.Repeat("A long message line.", 12)), false, true, new[] { "Keep", "Drop" });
            Assert.Equal(DialogResult.Cancel, result);
            Assert.True(longHeight > shortHeight, $"{longHeight} > {shortHeight}");
        }

        [Fact]
        public void CountdownDialogEndsByItself()
        {
            var watch = Stopwatch.StartNew();
            // Counting down from 1 must close with Abort after at least one second; the 10-second
            // bound keeps a hang from passing.
            using (var dialog = new CountdownDialog(1))
                Assert.Equal(DialogResult.Abort, dialog.ShowDialog());
            Assert.InRange(watch.ElapsedMilliseconds, 1000, 10000);
        }
    }
}
