/*
 * Gives the directory code insert report a title and builds it on demand: GetReport points a
 * ReportProvider at the database file and asks it for that report by unit key.
 */
using RalviTo.Utilities;
using MileNoCom.Models;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using MileNo.ViewModels;
using MileNo.ViewModels.Reports;
using MileNo.Providers;
using MileNo.ServiceModels;
using GarveVik.Enums;

namespace MileNo.ViewModels.Reports
{
    public class DirectoryCodeInsertReportInstructionsViewModel : BaseReportInstructionsViewModel
    {
        public DirectoryCodeInsertReportInstructionsViewModel()
            : base(Properties.Resources.ReportName_DirectoryCodeInsert)
        {

        }

        public override BaseReportViewModel GetReport(string dbPath, string unitKey)
        {
            // A new provider is made for each call, so each report reads the file at dbPath.
            string newConStr = DatabaseHelper.JetConnectionString(dbPath);
            ReportProvider provider = new ReportProvider(newConStr);
            return provider.GetDirectoryCodeInsertReport(unitKey);
        }
    }
}
