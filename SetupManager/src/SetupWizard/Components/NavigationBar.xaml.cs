/*
 * Code-behind for the navigation bar user control; the constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace SetupManager.SetupWizard.Components
{
    public partial class NavigationBar : UserControl
    {
        public NavigationBar()
        {
            InitializeComponent();
        }
    }
}
