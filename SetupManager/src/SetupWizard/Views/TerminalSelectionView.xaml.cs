namespace SetupManager.SetupWizard.Views {
    /// <summary>
    /// Interaction logic for TerminalSelectionView.xaml
    /// </summary>
    public partial class TerminalSelectionView : System.Windows.Controls.UserControl {
        /// <summary>
        /// Code-behind only loads the XAML; the terminal list and selection come from
        /// TerminalSelectionViewModel.
        /// </summary>
        public TerminalSelectionView() {
            InitializeComponent();
        }
    }
}
