/*
 * Code-behind for a report instructions control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace MileNo.Views.Reports
{
    public partial class UnitReportInstructions : UserControl
    {
        public UnitReportInstructions()
        {
            InitializeComponent();
        }
    }
}
