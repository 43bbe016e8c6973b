/*
 * Presents unit transaction records as a report that can be printed or exported to CSV, and offers
 * a command that opens the send-data modal. The command is enabled only when the inherited
 * CurrentFacility has a selected access system whose name is not the "[no access systems]"
 * placeholder. Load re-raises CanExecuteChanged so bound controls pick up the current state.
 * Printing and export share GetDataGridRowData and ColumnHeaders, and those two and the print
 * grid's columns all keep the same nine fields in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MileNo.Helpers;
using MileNo.ServiceModels;
using MileNo.ViewModels.Tabs;
using PrintDialog = System.Windows.Controls.PrintDialog;

namespace MileNo.ViewModels.Reports
{
    public class TransactionReportViewModel : BaseReportViewModel
    {
        private IEnumerable<UnitTransactionServiceModel> _models;

        /// <summary>
        /// Transactions is set before the command is created. The setter raises a notification
        /// unless models is null, since null matches the field's initial value.
        /// </summary>
        public TransactionReportViewModel(IEnumerable<UnitTransactionServiceModel> models)
        {
            Transactions = models;
            RetrieveTransactionsCommand = new RelayCommand(RetrieveTransactionsCommand_Execute, RetrieveTransactionsCommand_CanExecute);
        }

        /// <summary>
        /// CanExecute reads CurrentFacility, which this class does not watch, so raising
        /// CanExecuteChanged here makes bound controls re-query it whenever Load is called.
        /// </summary>
        public override void Load()
        {
            RetrieveTransactionsCommand.RaiseCanExecuteChanged();
        }

        private RelayCommand _retrieveTransactionsCommand;
        public RelayCommand RetrieveTransactionsCommand
        {
            get { return _retrieveTransactionsCommand; }
            set
            {
                if (_retrieveTransactionsCommand == value) return;

                _retrieveTransactionsCommand = value;
                RaisePropertyChanged("RetrieveTransactionsCommand");
            }
        }

        /// <summary>
        /// Each clause guards the next. A null facility or a null selected access system disables
        /// the command before the name is read. The placeholder name also gives false, e.g. a
        /// facility whose only entry is "[no access systems]".
        /// </summary>
        private bool RetrieveTransactionsCommand_CanExecute()
        {
            var model = CurrentFacility;
            return model != null && model.SelectedAccessSystem != null && (model.SelectedAccessSystem.AccessSystemName != "[no access systems]");
        }

        /// <summary>
        /// This method only opens the modal through SendDataViewModel and does not itself touch
        /// Transactions.
        /// </summary>
        private void RetrieveTransactionsCommand_Execute()
        {
            SendDataViewModel.ShowSendDataModal(true);
        }
        
        public IEnumerable<UnitTransactionServiceModel> Transactions
        {
            get { return _models; }
            set
            {
                // The comparison goes through the getter and is by reference, so the same instance
                // with changed contents raises nothing.
                if (Transactions == value) return;

                _models = value;
                RaisePropertyChanged("Transactions");
            }
        }

        /// <summary>
        /// Only a true dialog result prints; a cancelled dialog returns without building a grid.
        /// </summary>
        public override void PrintDoc()
        {
            var pd = new PrintDialog();
            var result = pd.ShowDialog();

            if (result.HasValue && result.Value)
            {
                var dataGrid = new DataGrid
                {
                    Columns = 
                    {
                        new DataGridTextColumn
                        {
                            // Bindings name the UnitTransactionServiceModel properties, while
                            // headers are the short labels also used in ColumnHeaders, e.g. "Date"
                            // against DateMonthTimeTransDate.
                            Header="Date",
                            Binding=new System.Windows.Data.Binding("DateMonthTimeTransDate")
                        },
                        new DataGridTextColumn
                        {
                            Header="Time",
                            Binding=new System.Windows.Data.Binding("TransTime")
                        },
                        new DataGridTextColumn
                        {
                            Header="Source",
                            Binding=new System.Windows.Data.Binding("TransSource")
                        },                      
                        new DataGridTextColumn
                        {
                            Header="Device",
                            Binding=new System.Windows.Data.Binding("TransDevice")
                        },
                        new DataGridTextColumn
                        {
                            Header="Door",
                            Binding=new System.Windows.Data.Binding("TransDoor")
                        },                 
                        new DataGridTextColumn
                        {
                            Header="Code",
                            Binding=new System.Windows.Data.Binding("TransCode")
                        },
                        new DataGridTextColumn
                        {
                            Header="Name",
                            Binding=new System.Windows.Data.Binding("TransName")
                        },
                        new DataGridTextColumn
                        {
                            Header="Result",
                            Binding=new System.Windows.Data.Binding("TransResult")
                        },
                        new DataGridTextColumn
                        {
                            Header="Alarm",
                            Binding=new System.Windows.Data.Binding("Alarm")
                        }
                    },
                    ItemsSource = GetDataGridRowData()
                };

                
                // The page size follows the selected printer's printable area, and ColumnHeaders
                // passes the nine names alongside the grid.
                var paginator = new DocPaginator(dataGrid, new System.Windows.Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight), ColumnHeaders);

                pd.PrintDocument(paginator, "title");

            }
        }

        /// <summary>
        /// The header lambda and the row method group let the helper produce both on demand, and no
        /// printer dialog is involved.
        /// </summary>
        public override void ExportDoc()
        {
            GenerateCsvFromDataGridItems(() => ColumnHeaders, GetDataGridRowData, "TransactionReport.csv");
        }

        /// <summary>
        /// The Select is deferred, so each enumeration rebuilds the nine-value lists from the
        /// current Transactions. A null Transactions throws ArgumentNullException when Select is
        /// called.
        /// </summary>
        private IEnumerable<List<object>> GetDataGridRowData()
        {
            var data = Transactions.Select(b => new List<object>(new object[]
                                                                  {
                                                                      b.DateMonthTimeTransDate,
                                                                      b.TransTime,
                                                                      b.TransSource,
                                                                      b.TransDevice,
                                                                      b.TransDoor,
                                                                      b.TransCode,
                                                                      b.TransName,
                                                                      b.TransResult,
                                                                      b.Alarm
                                                                  }));
            return data;
        }

        /// <summary>
        /// A fresh list is built on each read. Keep its order aligned with GetDataGridRowData and
        /// the print grid's columns, since a header is matched to its value only by position.
        /// </summary>
        private static IEnumerable<string> ColumnHeaders
        {
            get
            {
                var headers = new List<string>
                {
                    "Date",
                    "Time",
                    "Source",
                    "Device",
                    "Door",
                    "Code",
                    "Name",
                    "Result",
                    "Alarm"
                };
                return headers;
            }
        }
    }
}
