/*
 * Produces a printable and CSV-exportable report of the directory code records passed to the
 * constructor. PrintDoc asks for a printer and builds a DataGrid with seventeen text columns, each
 * with a spaced header and a property-path binding. It fills the grid with rows from
 * GetDataGridItems and hands it, together with ColumnHeaders, to a DocPaginator sized to the
 * printable area. ExportDoc passes the same ColumnHeaders and row builder to the inherited CSV
 * helper. The row values, the grid columns and ColumnHeaders all list the fields in one order, so
 * a field that is added or moved must change in all three places.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Windows.Controls;
using GalaSoft.MvvmLight;
using MileNo.Helpers;
using MileNo.ServiceModels;
using PrintDialog = System.Windows.Controls.PrintDialog;

namespace MileNo.ViewModels.Reports
{
    public class DirectoryCodeReportViewModel : BaseReportViewModel
    {
        private IEnumerable<DirectoryCodeServiceModel> _directoryCodes;

        /// <summary>
        /// The sequence goes through the property setter, so a notification fires at construction
        /// unless null is passed; null equals the field's initial value, so the setter returns
        /// early.
        /// </summary>
        public DirectoryCodeReportViewModel(IEnumerable<DirectoryCodeServiceModel> serviceModels)
        {
            DirectoryCodes = serviceModels;
        }

        public IEnumerable<DirectoryCodeServiceModel> DirectoryCodes
        {
            get { return _directoryCodes; }
            set
            {
                // This is a reference comparison, so reassigning the same instance after changing
                // its contents raises no notification.
                if (_directoryCodes == value) return;

                _directoryCodes = value;
                RaisePropertyChanged("DirectoryCodes");
            }
        }

        /// <summary>
        /// ShowDialog returns a nullable bool, and only a true value leads to printing; a cancelled
        /// or closed dialog returns without building anything.
        /// </summary>
        public override void PrintDoc()
        {
            var pd = new PrintDialog();
            var result = pd.ShowDialog();

            if (result.HasValue && result.Value)
            {
                // The grid is built only for this print job, and its seventeen columns follow the
                // same order as the values in GetDataGridItems and the names in ColumnHeaders.
                var dataGrid = new DataGrid
                {
                    Columns =
                    {
                        new DataGridTextColumn
                        {
                            // Headers here are spaced for reading, while the binding paths and
                            // ColumnHeaders use the unspaced property names, e.g. "Directory Code"
                            // against "DirectoryCode".
                            Header="Directory Code",
                            Binding=new System.Windows.Data.Binding("DirectoryCode")
                        },
                        new DataGridTextColumn
                        {
                            Header="Phone Number",
                            Binding=new System.Windows.Data.Binding("PhoneNumber")
                        },
                        new DataGridTextColumn
                        {
                            Header="Extension",
                            Binding=new System.Windows.Data.Binding("Extension")
                        },
                        new DataGridTextColumn
                        {
                            Header="Time Delay",
                            Binding=new System.Windows.Data.Binding("TimeDelay")
                        },
                        new DataGridTextColumn
                        {
                            Header="Display Name",
                            Binding=new System.Windows.Data.Binding("DisplayName")
                        },                      
                        new DataGridTextColumn
                        {
                            Header="Active",
                            Binding=new System.Windows.Data.Binding("Active")
                        },
                        new DataGridTextColumn
                        {
                            Header="Start Date",
                            Binding=new System.Windows.Data.Binding("StartDate")
                        },
                        new DataGridTextColumn
                        {
                            Header="End Date",
                            Binding=new System.Windows.Data.Binding("EndDate")
                        },
                        new DataGridTextColumn
                        {
                            Header="Is DND Checked",
                            Binding=new System.Windows.Data.Binding("IsDNDChecked")
                        },                        
                        new DataGridTextColumn
                        {
                            Header="DND Schedule ID",
                            Binding=new System.Windows.Data.Binding("DNDScheduleID")
                        },
                        new DataGridTextColumn
                        {
                            Header="Is CF Checked",
                            Binding=new System.Windows.Data.Binding("IsCFChecked")
                        },                        
                        new DataGridTextColumn
                        {
                            Header="CF Schedule ID",
                            Binding=new System.Windows.Data.Binding("CFScheduleID")
                        },
                        new DataGridTextColumn
                        {
                            Header="CF Phone Number",
                            Binding=new System.Windows.Data.Binding("CFPhoneNumber")
                        },
                        new DataGridTextColumn
                        {
                            Header="CF Extension",
                            Binding=new System.Windows.Data.Binding("CFExtension")
                        },
                        new DataGridTextColumn
                        {
                            Header="CF Time Delay",
                            Binding=new System.Windows.Data.Binding("CFTimeDelay")
                        },
                        new DataGridTextColumn
                        {
                            Header="Show Display Name",
                            Binding=new System.Windows.Data.Binding("ShowDisplayName")
                        },
                        new DataGridTextColumn
                        {
                            Header="Show Directory Code",
                            Binding=new System.Windows.Data.Binding("ShowDirectoryCode")
                        }
                    },
                    ItemsSource = GetDataGridItems()
                };

                // The page size comes from the chosen printer's printable area, so pagination
                // depends on the printer and paper selected. The unspaced ColumnHeaders list goes
                // in beside the grid.
                var paginator = new DocPaginator(dataGrid, new System.Windows.Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight), ColumnHeaders);

                pd.PrintDocument(paginator, "Directory Code Report");
            }

        }

        /// <summary>
        /// No dialog is shown for export. The headers are passed as a lambda and the rows as a
        /// method group, so both are produced only when the helper invokes them.
        /// </summary>
        public override void ExportDoc()
        {
            GenerateCsvFromDataGridItems(() => ColumnHeaders, GetDataGridItems, "DirectoryCodeReport.csv");
        }

        /// <summary>
        /// Turns each record into a seventeen-value list in the fixed column order. The Select is
        /// deferred, so the lists are rebuilt from the current DirectoryCodes each time the result
        /// is enumerated. A null DirectoryCodes throws ArgumentNullException as soon as Select is
        /// called.
        /// </summary>
        private IEnumerable<List<object>> GetDataGridItems()
        {
            return DirectoryCodes.Select(b => new List<object>(
                    new[]
                        {
                            b.DirectoryCode,
                            b.PhoneNumber,
                            b.Extension,
                            b.TimeDelay,
                            b.DisplayName,
                            b.Active,
                            b.StartDate,
                            b.EndDate,
                            b.IsDNDChecked,
                            b.DNDScheduleID,
                            b.IsCFChecked,
                            b.CFScheduleID,
                            b.CFPhoneNumber,
                            b.CFExtension,
                            b.CFTimeDelay,
                            b.ShowDisplayName,
                            b.ShowDirectoryCode,
                        }
                ));
        }

        /// <summary>
        /// A new list is built on every read. Its seventeen names must stay aligned one to one with
        /// the values in GetDataGridItems, because position is the only link between a header and
        /// its value.
        /// </summary>
        private static IEnumerable<string> ColumnHeaders
        {
            get
            {
                var headers = new List<string>
                          {
                              "DirectoryCode",
                              "PhoneNumber",
                              "Extension",
                              "TimeDelay",
                              "DisplayName",
                              "Active",
                              "StartDate",
                              "EndDate",
                              "IsDNDChecked",
                              "DNDScheduleID",
                              "IsCFChecked",
                              "CFScheduleID",
                              "CFPhoneNumber",
                              "CFExtension",
                              "CFTimeDelay",
                              "ShowDisplayName",
                              "ShowDirectoryCode",
                          };

                return headers;
            }
        }
    }
}
