/*
 * A WPF on-screen letter keyboard that hands its key clicks to commands set by the host:
 * OnInteraction runs InteractionCommand and OnEnterClick runs EnterCommand, each with a null
 * parameter and only when a command is set. IsSpacebarVisible shows or hides the space button
 * through its change callback, which works through the spaceBarBtn reference stored by the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    public partial class AlphaKeyboardControl : UserControl
    {
        public static readonly DependencyProperty EnterCommandProperty = DependencyProperty.Register(
            nameof(EnterCommand),
            typeof (ICommand),
            typeof (AlphaKeyboardControl),
            new PropertyMetadata(default(ICommand), OnEnterCommandChanged)
            );

        public static readonly DependencyProperty InteractionCommandProperty = DependencyProperty.Register(
            nameof(InteractionCommand),
            typeof (ICommand),
            typeof (AlphaKeyboardControl),
            new PropertyMetadata(default(ICommand), OnInteractionCommandChanged)
            );

        /// <summary>
        /// With a default of false, the callback runs only when the value changes, so the space
        /// button keeps its markup visibility until the property is first set to a value that
        /// differs from the current one.
        /// </summary>
        public static readonly DependencyProperty IsSpacebarVisibleProperty = DependencyProperty.Register(
            nameof(IsSpacebarVisible),
            typeof (bool),
            typeof (AlphaKeyboardControl),
            new PropertyMetadata(false, OnSpacebarVisibilityChanged));

        public AlphaKeyboardControl()
        {
            InitializeComponent();
            // The visibility callback reads this reference, so it is assigned right after
            // InitializeComponent creates btnSpace.
            spaceBarBtn = btnSpace;
        }

        public Button spaceBarBtn { get; private set; }

        public ICommand EnterCommand
        {
            get { return (ICommand) GetValue(EnterCommandProperty); }
            set { SetValue(EnterCommandProperty, value); }
        }

        public ICommand InteractionCommand
        {
            get { return (ICommand) GetValue(InteractionCommandProperty); }
            set { SetValue(InteractionCommandProperty, value); }
        }

        /// <summary>
        /// These handlers are empty. The commands are read only at click time through the
        /// properties.
        /// </summary>
        private static void OnInteractionCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void OnEnterCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private void OnEnterClick(object sender, RoutedEventArgs e)
        {
            // Enter passes no parameter. The command has to get the entered text from its own
            // context.
            EnterCommand?.Execute(null);
        }

        private void OnInteraction(object sender, RoutedEventArgs e)
        {
            // Every character key and the space key invoke the interaction command, which lets a
            // host track activity.
            InteractionCommand?.Execute(null);
        }

        public bool IsSpacebarVisible
        {
            get { return (bool) GetValue(IsSpacebarVisibleProperty); }
            set { SetValue(IsSpacebarVisibleProperty, value); }
        }

        private static void OnSpacebarVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var keyboard = (AlphaKeyboardControl)d;
            if ((bool)e.NewValue)
            {
 keyboard.spaceBarBtn.Visibility= Visibility.Visible;
            }
            else
 keyboard.spaceBarBtn.Visibility=Visibility.Hidden;
        }
    }
}
