/*
 * Feeds a drag straight into DragScrollWrapper's mouse handlers over a 3000-pixel label in a
 * 200-pixel panel. It checks that the panel follows the drag and keeps scrolling after release.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI;
using Xunit;

namespace DalveRio.Tests.TerminalUI
{
    [Collection("WinForms")]
    public class DragScrollTests
    {
        [Fact]
        public void DragScrollsPanelWithMomentum()
        {
            using (var form = new Form { ClientSize = new Size(220, 220), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) })
            {
                var panel = new Panel { Size = new Size(200, 200) };
                var content = new Label { Size = new Size(180, 3000) };
                panel.Controls.Add(content);
                form.Controls.Add(panel);
                form.Show();
                var wrapper = new DragScrollWrapper(panel);
                Application.DoEvents();

                // Cursor.Position moves in step with each event's coordinates, 30 pixels up per
                // move.
                Cursor.Position = new Point(100, 400);
                wrapper.Descendant_MouseDown(content, new MouseEventArgs(MouseButtons.Left, 1, 50, 150, 0));
                for (int i = 1; i <= 5; i++)
                {
                    // The short pauses give the drag a finite, measurable speed between moves.
                    Thread.Sleep(10);
                    Cursor.Position = new Point(100, 400 - 30 * i);
                    wrapper.Descendant_MouseMove(content, new MouseEventArgs(MouseButtons.Left, 0, 50, 150 - 30 * i, 0));
                }
                wrapper.Descendant_MouseUp(content, new MouseEventArgs(MouseButtons.Left, 1, 50, 0, 0));
                // AutoScrollPosition.Y is negative when scrolled down. Five 30-pixel moves make
                // 150, and the range leaves some slack below that.
                int released = -panel.AutoScrollPosition.Y;
                Assert.InRange(released, 120, 150);
                Assert.True(wrapper.PassedClickThreshold);

                // After release, the panel must move on by more than 20 further pixels within 2
                // seconds of pumped messages.
                Assert.True(Ui.PumpUntil(() => -panel.AutoScrollPosition.Y > released + 20, 2000), "no momentum after " + released);
                wrapper.Dispose();
            }
        }
    }
}
