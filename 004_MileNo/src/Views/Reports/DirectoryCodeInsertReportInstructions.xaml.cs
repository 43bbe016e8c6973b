/*
 * Code-behind for a user control whose whole content comes from XAML; its constructor just loads
 * that markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace MileNo.Views.Reports
{
    /// <summary>
    /// Interaction logic for DirectoryCodeInsertReportInstructions.xaml
    /// </summary>
    public partial class DirectoryCodeInsertReportInstructions : UserControl
    {
        public DirectoryCodeInsertReportInstructions()
        {
            InitializeComponent();
        }
    }
}
