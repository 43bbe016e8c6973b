/*
 * Builds a credential report from two sequences of service models, one of assigned and one of
 * unassigned credentials. The Credentials property merges them into one sequence of the base type.
 * PrintDoc and ExportDoc both use GetDataGridRowData and ColumnHeaders, so the printed grid and
 * the CSV file have the same seven columns in the same order. Printing puts the rows into a
 * DataGrid and passes it to DocPaginator, sized to the printer's printable area. Exporting passes
 * the same header and row delegates to the base class CSV writer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Microsoft.Windows.Controls;
using MileNo.Helpers;
using MileNo.ServiceModels;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridTextColumn = Microsoft.Windows.Controls.DataGridTextColumn;

namespace MileNo.ViewModels.Reports
{
    public class CredentialReportViewModel : BaseReportViewModel
    {
        /// <summary>
        /// Both sequences are stored as given and enumerated again on every RowCount, Credentials
        /// or row-data call, so a deferred query passed in runs each time.
        /// </summary>
        IEnumerable<AssignedCredentialReportServiceModel> _assigned;
        IEnumerable<UnAssignedCredentialReportServiceModel> _unassigned;

        public CredentialReportViewModel(IEnumerable<AssignedCredentialReportServiceModel> assigned,
            IEnumerable<UnAssignedCredentialReportServiceModel> unassigned)
        {
            _assigned = assigned;
            _unassigned = unassigned;
        }

        public override void PrintDoc()
        {
            // Nothing is built or printed unless the dialog returns true; a false or null result
            // skips printing.
            var pd = new PrintDialog();
            if (pd.ShowDialog() == true)
            {
                var dg = new DataGrid();
                // The header order here matches ColumnHeaders and the value order built in
                // GetDataGridRowData.
                dg.Columns.Add(new DataGridTextColumn() { Header = "CredentialType", Binding = new Binding("CredentialType") });
                dg.Columns.Add(new DataGridTextColumn() { Header = "PINNO", Binding = new Binding("PINNO") });
                dg.Columns.Add(new DataGridTextColumn() { Header = "FacilityCode", Binding = new Binding("FacilityCode") });
                dg.Columns.Add(new DataGridTextColumn() { Header = "IDCode", Binding = new Binding("IDCode") });
                dg.Columns.Add(new DataGridTextColumn() { Header = "SequenceNumber", Binding = new Binding("SequenceNumber") });
                dg.Columns.Add(new DataGridTextColumn() { Header = "ButtonNumber", Binding = new Binding("ButtonNumber") });
                dg.Columns.Add(new DataGridTextColumn() { Header = "AssignedTo", Binding = new Binding("AssignedTo") });
                dg.ItemsSource = GetDataGridRowData();

                // DocPaginator gets the grid, a page size taken from the chosen printer's
                // printable area, and the header names.
                var idp = new DocPaginator(dg, new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight), ColumnHeaders, 0);

                pd.PrintDocument(idp, "Credential Report");
            }
        }

        static IEnumerable<string> ColumnHeaders
        {
            get
            {
                var headers = new List<string>()
                    {
                        "CredentialType","PINNO","FacilityCode","IDCode","SequenceNumber","ButtonNumber","AssignedTo"
                    };
                return headers;
            }
        }

        public override void ExportDoc()
        {
            GenerateCsvFromDataGridItems(() => ColumnHeaders, GetDataGridRowData, "CredentialReport.csv");
        }

        public override int RowCount()
        {
            // This is the sum of the two input counts, and each input is enumerated once here.
            return _assigned.Count() + _unassigned.Count();
        }

        IEnumerable<List<object>> GetDataGridRowData()
        {
            // Each credential becomes a seven-value row in header order; the string array is
            // copied into a List<object> to match the row type that the grid and the CSV writer
            // take.
            var returnval = Credentials.Select(b => new List<object>(new string[] { b.CredentialType, b.PINNO, b.FacilityCode, b.IDCode, b.SequenceNumber, b.ButtonNumber, b.AssignedTo }));
            return returnval;
        }

        public IEnumerable<BaseCredentialReportServiceModel> Credentials
        {
            // Union yields the assigned items first, then any unassigned items not already
            // yielded, comparing them with the type's default equality.
            get { return _assigned.Cast<BaseCredentialReportServiceModel>().Union(_unassigned.Cast<BaseCredentialReportServiceModel>()); }
        }
    }
}
