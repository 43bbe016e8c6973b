/*
 * Supplies the tenant report's filter fields and the report itself. Load resets FilterFields and
 * refills it only when the current facility's selected access system is not the "[no access
 * systems]" placeholder. It adds one entry for each tenant selection field that the ReportProvider
 * reads from the facility's database. GetReport then opens a provider on the given path and passes
 * it the unit key and the where clause built by the base class.
 */
#region

using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.CommandWpf;
using MileNo.Enums;
using MileNo.Properties;
using MileNo.Providers;
using RalviTo.Model;
using RalviTo.Utilities;

#endregion

namespace MileNo.ViewModels.Reports
{
    public class TenantReportInstructionsViewModel : BaseReportInstructionsViewModel
    {
        public TenantReportInstructionsViewModel()
            : base(Resources.ReportName_Tenant)
        {
            // Created once here; Load clears and refills this instance instead of replacing it.
            this.FilterFields = new ObservableCollection<ReportFilterField>();
        }

        #region Load Report Instructions

        public override void Load()
        {
            base.Load();
            this.FilterFields.Clear();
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
            var tenantSelectionFields = provider.GetTenantSelectionFields();
            foreach (var field in tenantSelectionFields) {
                yield return new ReportFilterField(
                    field.FieldNameDisplay,
                    field.FieldName,
                    string.Concat("@p",field.FieldName),
                    field.RID);
            }
        }

        #endregion
        #region GeneratedReport

        public override BaseReportViewModel GetReport(string dbPath, string unitKey)
        {
            var conn = DatabaseHelper.JetConnectionString(dbPath);
            var provider = new ReportProvider(conn);
            var whereClause = this.GetAdditionalWhereClause();
            var report = provider.GetTenantReport(unitKey, whereClause);
            return report;
        }

        #endregion
    }
}
