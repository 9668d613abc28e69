using System.Windows;
using System.Windows.Controls;

namespace SetupManager.Components
{
    /// <summary>
    /// A PasswordBox whose Password is a dependency property, so a view model can bind it.
    /// </summary>
    public partial class BindablePasswordBox : UserControl
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(
            nameof(Password), typeof(string), typeof(BindablePasswordBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnPasswordPropertyChanged));

        private bool _isUpdating;

        public BindablePasswordBox()
        {
            InitializeComponent();
        }

        public string Password
        {
            get => (string)GetValue(PasswordProperty);
            set => SetValue(PasswordProperty, value);
        }

        /// <summary>
        /// Copies a value set from outside into the inner box, unless the inner box is its source.
        /// </summary>
        private static void OnPasswordPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (BindablePasswordBox)d;
            if (box._isUpdating) return;
            box.passwordBox.Password = (string)e.NewValue ?? string.Empty;
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            _isUpdating = true;
            Password = passwordBox.Password;
            _isUpdating = false;
        }
    }
}
