/*
 * Code-behind for a report user control that declares a DirectoryCodeInsertReportViewModel field;
 * its constructor loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using MileNo.ViewModels.Reports;

namespace MileNo.Views.Reports
{
    public partial class DirectoryCodeInsertReport : UserControl
    {
        
        private DirectoryCodeInsertReportViewModel _model;
        
        public DirectoryCodeInsertReport()
        {
            InitializeComponent();
        }
    }
}
