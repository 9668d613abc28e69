/*
 * Code-behind for the hardware summary view; it only loads the XAML.
 */
using System.Windows.Controls;

namespace SetupManager.Views
{
    public partial class HardwareSummaryView : UserControl
    {
        public HardwareSummaryView()
        {
            InitializeComponent();
        }
    }
}
