/*
 * Placeholder for when no report is chosen: it carries the "none selected" name, and GetReport
 * ignores both arguments and returns null, so callers must handle a null report.
 */
using RalviTo.Utilities;
using MileNoCom.Models;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using MileNo.ViewModels;
using MileNo.ViewModels.Reports;
using MileNo.Providers;

namespace MileNo.ViewModels.Reports
{
    public class NoReportInstructionsViewModel : BaseReportInstructionsViewModel
    {
        public NoReportInstructionsViewModel()
            : base(Properties.Resources.ReportName_NoneSelected)
        {

        }

        public override BaseReportViewModel GetReport(string dbPath, string unitKey)
        {
            return null;
        }
    }
}
