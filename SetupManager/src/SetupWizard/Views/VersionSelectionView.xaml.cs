namespace SetupManager.SetupWizard.Views {
    /// <summary>
    /// Interaction logic for VersionSelectionView.xaml
    /// </summary>
    public partial class VersionSelectionView : System.Windows.Controls.UserControl {
        /// <summary>
        /// Code-behind only loads the XAML; the version list and selection come from
        /// VersionSelectionViewModel.
        /// </summary>
        public VersionSelectionView() {
            InitializeComponent();
        }
    }
}
