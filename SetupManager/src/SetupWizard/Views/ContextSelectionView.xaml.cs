/*
 * Code-behind for a WPF user control that only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;
using SetupManager.SetupWizard.ViewModels;
using SetupManager.ViewModels;

namespace SetupManager.SetupWizard.Views
{
    public partial class ContextSelectionView : UserControl
    {
        public ContextSelectionView()
        {
            InitializeComponent();
        }
    }
}
