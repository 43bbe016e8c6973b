/*
 * Builds the unit report: GetReport opens a ReportProvider on the database at dbPath, fetches the
 * report data for unitKey, wraps it in a UnitReportViewModel and loads it.
 */
using RalviTo.Utilities;
using MileNoCom.Models;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using MileNo.ViewModels;
using MileNo.ViewModels.Reports;
using MileNo.Providers;
using MileNo.ServiceModels;

namespace MileNo.ViewModels.Reports
{
    public class UnitReportInstructionsViewModel : BaseReportInstructionsViewModel
    {
        public UnitReportInstructionsViewModel()
            : base(Properties.Resources.ReportName_Unit)
        {

        }

        public override BaseReportViewModel GetReport(string dbPath, string unitKey)
        {
            string newConStr = DatabaseHelper.JetConnectionString(dbPath);
            ReportProvider provider = new ReportProvider(newConStr);
            UnitReportServiceModel dataModel = provider.GetUnitReportByUnitId(unitKey);
            UnitReportViewModel model = new UnitReportViewModel(dataModel);
            // LoadReport runs before returning, so callers get the model after it has loaded.
            model.LoadReport();

            return model;
        }
    }
}
