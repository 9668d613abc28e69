namespace SetupManager.SetupWizard.Views {
    /// <summary>
    /// Interaction logic for SetupSummaryView.xaml
    /// </summary>
    public partial class SetupSummaryView : System.Windows.Controls.UserControl {
        /// <summary>
        /// Code-behind only loads the XAML; the summary content comes from SetupSummaryViewModel
        /// through the DataContext.
        /// </summary>
        public SetupSummaryView() {
            InitializeComponent();
        }
    }
}
