/*
 * Offers a fixed set of transaction columns as report filters and produces the transaction report.
 * Load resets FilterFields and fills it with the eight columns below only when a facility with a
 * real access system is selected, even though the list itself does not read the database.
 * GetReport asks the ReportProvider for the transactions that match the base class's where clause
 * for the unit key and wraps them in a TransactionReportViewModel.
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
    public class TransactionReportInstructionsViewModel : BaseReportInstructionsViewModel
    {
        public TransactionReportInstructionsViewModel() : base(Resources.ReportName_Transaction)
        {
            this.FilterFields = new ObservableCollection<ReportFilterField>();
        }

        public override BaseReportViewModel GetReport(string dbPath, string unitKey)
        {
            var conn = DatabaseHelper.JetConnectionString(dbPath);
            var provider = new ReportProvider(conn);
            var whereClause = this.GetAdditionalWhereClause();
            var report = new TransactionReportViewModel(provider.GetTransactions(unitKey, whereClause));
            return report;
        }

        #region Load Report Instructions

        public override void Load()
        {
            base.Load();
            // Clearing first means that switching to a facility without access systems leaves no
            // fields from the previous one.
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

        /// <summary>
        /// Parameter names here are "@" plus the column name, without the "p" that the directory
        /// code and tenant fields use. Date takes the DateValue operators with a date picker and
        /// Time takes the undelimited time operators with a time picker. The other six use the
        /// string operators and the constructor overload without a control type. Each call to an
        /// operator list gives every field its own collection.
        /// </summary>
        private IEnumerable<ReportFilterField> GetFilterFields()
        {
            yield return new ReportFilterField(
                "Date",
                "TransDate",
                "@TransDate",
                ReportFilterOperator.StringDateOperators(),
                OperatorControlType.DatePicker);
            yield return new ReportFilterField(
                "Time",
                "TransTime",
                "@TransTime",
                ReportFilterOperator.TimeOperators(),
                OperatorControlType.TimePicker);
            yield return new ReportFilterField(
                "Source",
                "TransSource",
                "@TransSource",
                ReportFilterOperator.StringOperators());
            yield return new ReportFilterField(
                "Device",
                "TransDevice",
                "@TransDevice",
                ReportFilterOperator.StringOperators());
            yield return new ReportFilterField(
                "Door",
                "TransDoor",
                "@TransDoor",
                ReportFilterOperator.StringOperators());
            yield return new ReportFilterField(
                "Code",
                "TransCode",
                "@TransCode",
                ReportFilterOperator.StringOperators());
            yield return new ReportFilterField(
                "Name",
                "TransName",
                "@TransName",
                ReportFilterOperator.StringOperators());
            yield return new ReportFilterField(
                "Result",
                "TransResult",
                "@TransResult",
                ReportFilterOperator.StringOperators());
        }

        #endregion
    }

}
