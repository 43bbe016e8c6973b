/*
 * Code-behind for a user control defined in XAML; the constructor does nothing beyond loading that
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Reports
{
    /// <summary>
    /// Interaction logic for DirectoryCodeReportInstructions.xaml
    /// </summary>
    public partial class DirectoryCodeReportInstructions : UserControl
    {
        public DirectoryCodeReportInstructions()
        {
            InitializeComponent();
        }
    }
}
