/*
 * Builds a tenant report whose columns are chosen at runtime from the selection fields passed to
 * the constructor. FixDisplayName rewrites each field's FieldName into a member path, which is
 * then used by the on-screen ColumnDescriptors, by the print column bindings and by the names
 * handed to TenantViewModel.ToObjectList. FieldNameDisplay supplies every header. InitPrint fills
 * the header and column lists that both printing and export read, so PrintDoc and ExportDoc each
 * call it first. The constructor sets SelectionFields before InitColumns because InitColumns
 * iterates them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Windows.Controls;
using GalaSoft.MvvmLight;
using MileNo.Helpers;
using MileNo.ServiceModels;
using PrintDialog = System.Windows.Controls.PrintDialog;

namespace MileNo.ViewModels.Reports
{
    public class TenantReportViewModel : BaseReportViewModel
    {
        /// <summary>
        /// Set by PrintDoc just before the job is sent, and kept afterwards with change
        /// notification.
        /// </summary>
        private DocPaginator _paginator;
        private IEnumerable<TenantSelectionFieldServiceModel> _selectionFields;
        private IEnumerable<TenantViewModel> _serviceModels;
        private List<string> _printHeaders;
        private List<DataGridTextColumn> _printColumns;
        private ObservableCollection<ColumnDescriptor> _columns;

        public DocPaginator Paginator
        {
            get { return _paginator; }
            set
            {
                if (_paginator == value) return;
                _paginator = value;
                RaisePropertyChanged("Paginator");
            }
        }
        
        public TenantReportViewModel(IEnumerable<TenantViewModel> serviceModels, IEnumerable<TenantSelectionFieldServiceModel> selectionFields)
        {
            SelectionFields = selectionFields;
            InitColumns();
            Tenants = serviceModels;
        }

        private void InitColumns()
        {
            var columns = new ObservableCollection<ColumnDescriptor>();

            foreach (var field in SelectionFields)
            {
                columns.Add(new ColumnDescriptor
                {
                    HeaderText = field.FieldNameDisplay, 
                    DisplayMember = FixDisplayName(field.FieldName)
                });
            }

            Columns = columns;
        }

        /// <summary>
        /// Recreates both lists on every call, so a print or export reflects the current
        /// SelectionFields instead of appending to the previous run's lists. _printHeaders[i]
        /// always names _printColumns[i].
        /// </summary>
        private void InitPrint()
        {
            _printHeaders = new List<string>();
            _printColumns = new List<DataGridTextColumn>();

            foreach (var field in SelectionFields)
            {
                _printColumns.Add(new DataGridTextColumn
                {
                    Header = field.FieldNameDisplay, 
                    Binding = new System.Windows.Data.Binding(FixDisplayName(field.FieldName))
                });
                
                _printHeaders.Add(field.FieldNameDisplay);
            }
        }

        /// <summary>
        /// Strips every "Tenants." and then renames every "DirectoryCode." to "UnitDirectoryCode."
        /// anywhere in the string. For example, "Tenants.DirectoryCode.Code" becomes
        /// "DirectoryCode.Code" and then "UnitDirectoryCode.Code". A null field throws
        /// NullReferenceException.
        /// </summary>
        private string FixDisplayName(string field)
        {
            return field.Replace("Tenants.", string.Empty).Replace("DirectoryCode.", "UnitDirectoryCode.");
        }

        public override void PrintDoc()
        {
            InitPrint();

            var pd = new PrintDialog();
            var result = pd.ShowDialog();

            if (result.HasValue && result.Value)
            {
                var dataGrid = new DataGrid();
                
                // Columns are added in selection order, matching _printHeaders and the row values.
                for (var i = 0; i < _printColumns.Count; i++)
                {
                    dataGrid.Columns.Add(_printColumns[i]);
                }

                dataGrid.ItemsSource = GetDataGridRowData();

                Paginator = new DocPaginator(dataGrid, new System.Windows.Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight), _printHeaders);

                pd.PrintDocument(Paginator, "Tenant Report");
            }
        }

        public override void ExportDoc()
        {
            InitPrint();
            GenerateCsvFromDataGridItems(() => _printHeaders, GetDataGridRowData, "TenantReport.csv");
        }

        /// <summary>
        /// Row values come in SelectionFields order, which is the same order as _printHeaders. Both
        /// Selects are deferred, so the name mapping and ToObjectList rerun whenever the rows are
        /// enumerated.
        /// </summary>
        private IEnumerable<List<object>> GetDataGridRowData()
        {
            var columns = SelectionFields.Select(s=>FixDisplayName(s.FieldName));

            var data = Tenants.Select(t => t.ToObjectList(columns));

            return data;
        }

        public IEnumerable<TenantSelectionFieldServiceModel> SelectionFields
        {
            get { return _selectionFields; }
            set
            {
                if (_selectionFields == value) return;

                _selectionFields = value;
                RaisePropertyChanged("SelectionFields");
            }
        }

        public IEnumerable<TenantViewModel> Tenants
        {
            get { return _serviceModels; }
            set
            {
                if (Tenants == value) return;

                _serviceModels = value;
                RaisePropertyChanged("ServiceModels");
                RaisePropertyChanged("Tenants");
            }
        }

        public ObservableCollection<ColumnDescriptor> Columns
        {
            get { return _columns; }
            set
            {
                if (_columns == value) return;

                _columns = value;
                RaisePropertyChanged("Columns");
            }
        }
    }
}
