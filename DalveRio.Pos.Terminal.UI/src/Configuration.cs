/*
 * Holds settings shared across the terminal UI. PtaColor defines a palette in which each named
 * colour exists twice, as a System.Drawing.Color and as a WPF brush with the same RGB values.
 * PtaDispatchTimer wraps a WPF DispatcherTimer whose period is a count of seconds.
 * TerminalProcessInfo is one shared instance that fixes the install folder, the default theme id
 * and the version string when it is built. Its service properties stay null until they are
 * assigned, and GetTerminalOption needs both Configuration and Attributes set first.
 * PtaThemeManager reads PosExeFolder from this instance to build image paths.
 */
#region

using System;
using System.Reflection;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.TWS.ConnectManagement;
using System.Windows;
using System.Diagnostics;
#endregion

namespace DalveRio.Pos.Terminal.UI
{
    /// <summary>
    /// Each colour pairs a Drawing property with a Brush property. A maintainer who changes one RGB
    /// value must change both the getter and the matching line in the WpfBrushes constructor, or
    /// Windows Forms and WPF screens will show different shades.
    /// </summary>
    public sealed class PtaColor
    {
        /// <summary>
        /// Holds the WPF brushes apart from PtaColor, so that the System.Drawing colours load
        /// where PresentationCore is missing (Windows Forms under Mono).
        /// </summary>
        private static class WpfBrushes
        {
            /// <summary>
            /// The runtime runs this type initializer once, the first time any WpfBrushes member is
            /// read. Reading only the Drawing colours therefore never touches WPF types.
            /// </summary>
            static WpfBrushes()
            {
                Blue1Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(222, 231, 239));
                Blue2Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(189, 211, 222));
                Blue3Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(173, 190, 214));
                Blue4Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(140, 162, 198));
                Blue5Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(115, 134, 156));
                Blue6Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(99, 125, 173));
                Blue7Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(16, 52, 107));
                Blue8Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 132));
                Gray1Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(231, 227, 231));
                Gray2Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(198, 195, 198));
                Gray3Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(181, 178, 181));
                Gray4Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(66, 65, 66));
                // Uses the library's predefined black brush rather than building a new one, unlike
                // every other entry.
                BlackBrush = System.Windows.Media.Brushes.Black;
                WhiteBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
                White1Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(247, 247, 247));
                Yellow1Brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 198));
                GreenBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(50, 205, 50));
            }

            /// <summary>
            /// These are get-only and assigned once, so every caller for the life of the process
            /// receives the same brush object.
            /// </summary>
            public static System.Windows.Media.SolidColorBrush Blue1Brush { get; }
            public static System.Windows.Media.SolidColorBrush Blue2Brush { get; }
            public static System.Windows.Media.SolidColorBrush Blue3Brush { get; }
            public static System.Windows.Media.SolidColorBrush Blue4Brush { get; }
            public static System.Windows.Media.SolidColorBrush Blue5Brush { get; }
            public static System.Windows.Media.SolidColorBrush Blue6Brush { get; }
            public static System.Windows.Media.SolidColorBrush Blue7Brush { get; }
            public static System.Windows.Media.SolidColorBrush Blue8Brush { get; }
            public static System.Windows.Media.SolidColorBrush Gray1Brush { get; }
            public static System.Windows.Media.SolidColorBrush Gray2Brush { get; }
            public static System.Windows.Media.SolidColorBrush Gray3Brush { get; }
            public static System.Windows.Media.SolidColorBrush Gray4Brush { get; }
            public static System.Windows.Media.SolidColorBrush BlackBrush { get; }
            public static System.Windows.Media.SolidColorBrush WhiteBrush { get; }
            public static System.Windows.Media.SolidColorBrush White1Brush { get; }
            public static System.Windows.Media.SolidColorBrush Yellow1Brush { get; }
            public static System.Windows.Media.SolidColorBrush GreenBrush { get; }
        }

        /// <summary>
        /// A new Color value is built on each read. Because Color is a struct, a caller cannot
        /// change the palette through what it gets back.
        /// </summary>
        public static System.Drawing.Color Blue1
        {
            get { return System.Drawing.Color.FromArgb(222, 231, 239); }
        }
        /// <summary>
        /// Returns the shared instance each time. Setting this brush's Color would change every
        /// control that uses it.
        /// </summary>
        public static System.Windows.Media.SolidColorBrush Blue1Brush => WpfBrushes.Blue1Brush;

        public static System.Drawing.Color Blue2
        {
            get { return System.Drawing.Color.FromArgb(189, 211, 222); }
        }
        public static System.Windows.Media.SolidColorBrush Blue2Brush => WpfBrushes.Blue2Brush;

        public static System.Drawing.Color Blue3
        {
            get { return System.Drawing.Color.FromArgb(173, 190, 214); }
        }
        public static System.Windows.Media.SolidColorBrush Blue3Brush => WpfBrushes.Blue3Brush;

        public static System.Drawing.Color Blue4
        {
            get { return System.Drawing.Color.FromArgb(140, 162, 198); }
        }
        public static System.Windows.Media.SolidColorBrush Blue4Brush => WpfBrushes.Blue4Brush;

        public static System.Drawing.Color Blue5
        {
            get { return System.Drawing.Color.FromArgb(115, 134, 156); }
        }
        public static System.Windows.Media.SolidColorBrush Blue5Brush => WpfBrushes.Blue5Brush;

        public static System.Drawing.Color Blue6
        {
            get { return System.Drawing.Color.FromArgb(99, 125, 173); }
        }
        public static System.Windows.Media.SolidColorBrush Blue6Brush => WpfBrushes.Blue6Brush;

        public static System.Drawing.Color Blue7
        {
            get { return System.Drawing.Color.FromArgb(16, 52, 107); }
        }
        public static System.Windows.Media.SolidColorBrush Blue7Brush => WpfBrushes.Blue7Brush;

        public static System.Drawing.Color Blue8
        {
            get { return System.Drawing.Color.FromArgb(0, 0, 132); }
        }
        public static System.Windows.Media.SolidColorBrush Blue8Brush => WpfBrushes.Blue8Brush;

        public static System.Drawing.Color Gray1
        {
            get { return System.Drawing.Color.FromArgb(231, 227, 231); }
        }
        public static System.Windows.Media.SolidColorBrush Gray1Brush => WpfBrushes.Gray1Brush;

        public static System.Drawing.Color Gray2
        {
            get { return System.Drawing.Color.FromArgb(198, 195, 198); }
        }
        public static System.Windows.Media.SolidColorBrush Gray2Brush => WpfBrushes.Gray2Brush;

        public static System.Drawing.Color Gray3
        {
            get { return System.Drawing.Color.FromArgb(181, 178, 181); }
        }
        public static System.Windows.Media.SolidColorBrush Gray3Brush => WpfBrushes.Gray3Brush;

        public static System.Drawing.Color Gray4
        {
            get { return System.Drawing.Color.FromArgb(66, 65, 66); }
        }
        public static System.Windows.Media.SolidColorBrush Gray4Brush => WpfBrushes.Gray4Brush;

        public static System.Drawing.Color Black
        {
            get { return System.Drawing.Color.Black; }
        }
        public static System.Windows.Media.SolidColorBrush BlackBrush => WpfBrushes.BlackBrush;

        public static System.Drawing.Color White
        {
            get { return System.Drawing.Color.White; }
        }
        public static System.Windows.Media.SolidColorBrush WhiteBrush => WpfBrushes.WhiteBrush;

        public static System.Drawing.Color White1
        {
            get { return System.Drawing.Color.FromArgb(247, 247, 247); }
        }
        public static System.Windows.Media.SolidColorBrush White1Brush => WpfBrushes.White1Brush;

        public static System.Drawing.Color Yellow1
        {
            get { return System.Drawing.Color.FromArgb(255, 255, 198); }
        }
        public static System.Windows.Media.SolidColorBrush Yellow1Brush => WpfBrushes.Yellow1Brush;

        /// <summary>
        /// LimeGreen has RGB 50, 205, 50, which matches GreenBrush, so the pair stays consistent.
        /// </summary>
        public static System.Drawing.Color Green
        {
            get { return System.Drawing.Color.LimeGreen; }
        }
        public static System.Windows.Media.SolidColorBrush GreenBrush => WpfBrushes.GreenBrush;
    }

    /// <summary>
    /// Exposes only the timer operations the UI needs: attaching and detaching Tick handlers, and
    /// starting and stopping. Handlers can be attached before or after Start.
    /// </summary>
    public class PtaDispatchTimer
    {
        private readonly System.Windows.Threading.DispatcherTimer _dispatcherTimer;

        public PtaDispatchTimer(Dialogs.DialogTimeout interval)
        {
            // A DispatcherTimer belongs to the dispatcher of the thread that creates it, so Tick
            // handlers run on that thread. This is normally the UI thread.
            _dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            // The enum's numeric value is the interval in whole seconds. For example, a
            // DialogTimeout member equal to 30 gives TimeSpan 00:00:30.
            _dispatcherTimer.Interval = new System.TimeSpan(0, 0, (int)interval);
        }

        public void AddEvenHandler(EventHandler handler)
        {
            _dispatcherTimer.Tick += handler;
        }

        public void RemoveEvenHandler(EventHandler handler)
        {
            _dispatcherTimer.Tick -= handler;
        }

        public void Stop()
        {
            // Checks IsEnabled first, so calling Stop on a timer that is not running does nothing.
            if (_dispatcherTimer.IsEnabled) _dispatcherTimer.Stop();
        }

        public void Start()
        {
            // Returns early if the timer is already running, so a second Start does not restart
            // it.
            if (_dispatcherTimer.IsEnabled) return;
            _dispatcherTimer.Start();
        }
    }

    /// <summary>
    /// Holds process-wide terminal state in one instance, created when the type is first used, with
    /// a private constructor.
    /// </summary>
    public sealed class TerminalProcessInfo
    {
        public static TerminalProcessInfo Instance = new TerminalProcessInfo();

        private TerminalProcessInfo()
        {
            // Defaults the theme to 1 and fixes the install folder that theme image paths are
            // built under.
            ThemeId = 1;
            PosExeFolder = @"C:\DalveRio\POS_EXE";
            // GetExecutingAssembly returns the assembly that holds this code, so the version
            // reported is this UI library's file version, not the host executable's.
            Assembly assembly = Assembly.GetExecutingAssembly();
            System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
            // Passing the string through System.Version normalizes it; for example, a file version
            // of "01.2.0" becomes "1.2.0". A FileVersion that cannot be parsed makes the
            // constructor throw, and the type then fails to initialize.
            this.Version = new System.Version(info.FileVersion).ToString();
        }

        public IShellOperations ShellOperations { get; set; }
        public Window Shell { get; set; }
        public string Version { get; }
        public string PosExeFolder { get; }
        public int ThemeId { get; set; }
        public IClientConnectManager ConnectManager { get; set; }
        public TerminalInstanceAttributes Attributes { get; set; }

        public ITerminalStateProvider State { get; set; }

        public IPosTerminalConfigurationProvider Configuration { get; set; }

        public IIntlTextProvider IntlText { get; set; }
        public PtaDispatchTimer Hearbeat { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue until something assigns it.
        /// </summary>
        public DateTime LastInteractionTime { get; set; }

        public bool GetTerminalOption(TerminalOptionValue option)
        {
            // Asks the configuration provider for an option using this terminal's own attributes.
            // Configuration must be assigned before this call.
            return Configuration.GetTerminalOption(Attributes, option);
        }
    }
}
