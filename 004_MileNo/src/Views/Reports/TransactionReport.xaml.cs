/*
 * Code-behind for a report user control; the constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Reports
{
    public partial class TransactionReport : UserControl
    {
        public TransactionReport()
        {
            InitializeComponent();
        }
    }
}
