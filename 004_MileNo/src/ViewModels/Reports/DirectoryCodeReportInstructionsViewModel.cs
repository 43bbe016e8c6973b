/*
 * Builds the filter choices and the report for the directory code report. Load resets FilterFields
 * and refills it only when a facility with a real access system is selected, adding one entry per
 * field that the ReportProvider lists from that facility's database. GetReport opens a provider on
 * the given path and passes it the unit key and the where clause built by the base class.
 */
#region

using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.CommandWpf;
using MileNo.Enums;
using MileNo.Properties;
using MileNo.Providers;
using MileNo.ServiceModels;
using RalviTo.Model;
using RalviTo.Utilities;

#endregion

namespace MileNo.ViewModels.Reports
{
    public class DirectoryCodeReportInstructionsViewModel : BaseReportInstructionsViewModel
    {
        public DirectoryCodeReportInstructionsViewModel() : base(Resources.ReportName_DirectoryCode)
        {
            this.FilterFields = new ObservableCollection<ReportFilterField>();
        }

        public override BaseReportViewModel GetReport(string dbPath, string unitKey)
        {
            var conn = DatabaseHelper.JetConnectionString(dbPath);
            var provider = new ReportProvider(conn);
            var whereClause = this.GetAdditionalWhereClause();
            var report = provider.GetDirectoryCodeReport(unitKey, whereClause);
            return report;
        }

        #region Load Report Instructions

        public override void Load()
        {
            base.Load();
            this.FilterFields.Clear();
            // "[no access systems]" is the placeholder name for a facility without a usable access
            // system; in that case, or with no facility, the list stays empty.
            if (this.CurrentFacility != null &&
                this.CurrentFacility.SelectedAccessSystem != null &&
                this.CurrentFacility.SelectedAccessSystem.AccessSystemName != "[no access systems]")
            {
                foreach (var field in this.GetFilterFields()) {
                    this.FilterFields.Add(field);
                }
            }
        }

        private IEnumerable<ReportFilterField> GetFilterFields()
        {
            var facility = this.CurrentFacility;
            var unitKey = facility.SelectedAccessSystem.Unitkey;
            var dbPath = facility.DatabasePath;
            var conn = DatabaseHelper.JetConnectionString(dbPath);
            var provider = new ReportProvider(conn);
            var tenantSelectionFields = provider.GetDirectoryCodeFields();
            foreach (var field in tenantSelectionFields) {
                yield return new ReportFilterField(
                    field.FieldNameDisplay,
                    field.FieldName,
                    string.Concat("@p", field.FieldName),
                    field.RID);
            }
        }

        #endregion
    }
}
