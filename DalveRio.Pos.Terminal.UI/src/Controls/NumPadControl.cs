/*
 * A WPF number-pad control that hands its Enter and Cancel actions to commands supplied by the
 * host through two bindable dependency properties. The OnEnter and OnCancel handlers read those
 * properties at the moment they run, so a binding changed later takes effect on the next press.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    /// <summary>
    /// Interaction logic for NumPadControl.xaml
    /// </summary>
    public partial class NumPadControl : UserControl
    {
        public NumPadControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The default value is null, so Enter does nothing until the host binds or sets a command.
        /// </summary>
        public  static readonly DependencyProperty EnterCommandProperty= DependencyProperty.Register("EnterCommand", typeof(ICommand),
                                                                                                                        typeof(NumPadControl), 
                                                                                                                        new PropertyMetadata(null,OnEnterCommandChanged));
        public ICommand EnterCommand
        {
            // Bindings write through SetValue directly and skip this wrapper, so any logic added
            // to the setter would not run for bound values.
            get { return (ICommand)GetValue(EnterCommandProperty); }
            set { SetValue(EnterCommandProperty, value); }
        }

        static void OnEnterCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Calls Execute with the boxed value true as its parameter, without checking CanExecute
        /// first.
        /// </summary>
        void OnEnter(object sender, RoutedEventArgs e)
        {
            if (EnterCommand != null)
                EnterCommand.Execute(true);
        }

        /// <summary>
        /// The default value is null, so Cancel does nothing until a command is supplied.
        /// </summary>
        public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register("CancelCommand", typeof(ICommand),
                                                                                                                typeof(NumPadControl),
                                                                                                                new PropertyMetadata(null, OnCancelCommandChanged));
        public ICommand CancelCommand
        {
            get { return (ICommand)GetValue(CancelCommandProperty); }
            set { SetValue(CancelCommandProperty, value); }
        }

        static void OnCancelCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Follows the same pattern as OnEnter but passes null, so a command bound here must accept
        /// a null parameter.
        /// </summary>
        void OnCancel(object sender, RoutedEventArgs e)
        {
            if (CancelCommand != null)
                CancelCommand.Execute(null);
            
        }


        
    }
}
