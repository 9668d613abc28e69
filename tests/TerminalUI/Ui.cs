using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace DalveRio.Tests.TerminalUI
{
    /// <summary>
    /// Drives WinForms controls as a touch would: clicks go through the control's own OnClick
    /// (keypad buttons are not selectable, so PerformClick ignores them).
    /// </summary>
    internal static class Ui
    {
        private static readonly MethodInfo OnClick =
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

        public static void Click(Control control) => OnClick.Invoke(control, new object[] { EventArgs.Empty });

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        /// <summary>
        /// Processes window messages until the condition holds or the time is up.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return condition();
        }
    }
}
