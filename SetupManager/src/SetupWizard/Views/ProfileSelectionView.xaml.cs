/*
 * Code-behind for a WPF user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace SetupManager.SetupWizard.Views
{
    public partial class ProfileSelectionView : UserControl
    {
        public ProfileSelectionView()
        {
            InitializeComponent();
        }
    }
}
