/*
 * Produces a directory code report in two forms. PrintDoc and ExportDoc share GetDataGridItems and
 * ColumnHeaders, which give a name column and a code column left-padded with zeros to the
 * configured digit count. pbProcessReport instead lays the codes out as text: up to 56 records per
 * page in two side-by-side columns of 28 lines, with an underlined heading opening each page. It
 * appends the result to both TextBlockLines and FormatedText. Load and Unload only raise the
 * RefreshReport and Unloaded events, and the property setters raise change notices only when the
 * value actually changes.
 */
using System;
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
    public class DirectoryCodeInsertReportViewModel : BaseReportViewModel
    {
        /// <summary>
        /// Two columns per page; together with MaxNumLinesPerPage this gives 56 records per page,
        /// the number that pbProcessReport also writes as a literal.
        /// </summary>
        private const int MaxNumSectionsPerPage = 2;
        /// <summary>
        /// Width in characters of one column entry, made up of the name part, filler spaces, then
        /// the code.
        /// </summary>
        private const int MaxDisplayLen = 25;
        private const int MaxNumLinesPerPage = 28; //56/2;
        /// <summary>
        /// Set from DirectoryCodes.Count() each time pbProcessReport runs.
        /// </summary>
        private int _intNumRecords = 0;

        public event EventHandler RefreshReport;
        public event EventHandler Unloaded;

        private ResourceDictionary _unitReportSettings;

        /// <summary>
        /// Plain-text lines with heading and underline flags. pbProcessReport appends to this list
        /// and to FormatedText in step and never clears either, so calling it a second time repeats
        /// the whole report.
        /// </summary>
        public readonly List<TextBlockLine> TextBlockLines = new List<TextBlockLine>();

        private string _reportText;

        private IEnumerable<DirectoryCodeServiceModel> _directoryCodes;

        private UnitSettingsReportServiceModel _settingsReportServiceModel;
        
        private List<Inline> _formatedText;

        public DirectoryCodeInsertReportViewModel(IEnumerable<DirectoryCodeServiceModel> serviceModels, UnitSettingsReportServiceModel settingsServiceModel)
        {
            DirectoryCodes = serviceModels;
            SettingsReportServiceModel = settingsServiceModel;
            // ResourceString looks up heading text by key in this dictionary.
            ReportSettings = ViewModelExtensions.LoadResourceDictionary("UnitReportStrings");
            FormatedText = new List<Inline>();
        }

        public UnitSettingsReportServiceModel SettingsReportServiceModel
        {
            get { return _settingsReportServiceModel; }
            set
            {
                if (_settingsReportServiceModel == value) return;
                _settingsReportServiceModel = value;
                RaisePropertyChanged("SettingsReportServiceModel");
            }
        }

        public List<Inline> FormatedText
        {
            get { return _formatedText; }
            set
            {
                if (_formatedText == value) return;
                _formatedText = value;
                RaisePropertyChanged("FormatedText");
            }
        }

        public override void Unload()
        {
            if (Unloaded != null) Unloaded(this, null);
        }

        public override void Load()
        {
            if (RefreshReport != null) RefreshReport(this, null);
        }
        
        private ResourceDictionary ReportSettings
        {
            get
            {
                return _unitReportSettings;
            }
            set
            {
                if (_unitReportSettings == value) return;
                _unitReportSettings = value;
                RaisePropertyChanged("ReportSettings");
            }
        }

        string ResourceString(string number)
        {
            // The value is cast to string, so a non-string value under the key throws
            // InvalidCastException.
            return (string)ReportSettings[number];
        }

        public override void PrintDoc()
        {
            var pd = new PrintDialog();
            if (pd.ShowDialog() == true)
            {
                var dg = new DataGrid();
                dg.Columns.Add(new DataGridTextColumn() { Header = "Name", Binding = new Binding("Name") });
                dg.Columns.Add(new DataGridTextColumn() { Header = "Code", Binding = new Binding("DirectoryCode") });
                dg.ItemsSource = GetDataGridItems();

                var idp = new DocPaginator(dg, new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight), ColumnHeaders, 0);

                pd.PrintDocument(idp, "Credential Report");
            }
        }


        IEnumerable<List<object>> GetDataGridItems()
        {
            int max = 0;
            // A missing or non-numeric MaxDigitsDirectoryCode falls back to three digits, so for
            // example code "7" becomes "007".
            if (!Int32.TryParse(SettingsReportServiceModel.MaxDigitsDirectoryCode, out max))
            {
                max = 3;
            }
            return DirectoryCodes.Select(
                    b =>
                    new List<object>(new string[] { b.DisplayName, String.IsNullOrEmpty(b.DirectoryCode) ? string.Empty : b.DirectoryCode.PadLeft(max, '0') }));
        }

        static IEnumerable<string> ColumnHeaders
        {
            get
            {
                var headers = new List<string>()
                    {
                        "Name","Code"
                    };
                return headers;
            }
        }

        public void pbProcessReport()
        {
            int maxDigitsDirectoryCode = 0;
            int totalNumPages = 0;
            string line = string.Empty;
            string directoryCode = string.Empty;
            int intNextRecord = 0;
            int pageCount = 0;
            int pageIndex = 0;
            int m_intLastPage = 0;
            _intNumRecords = DirectoryCodes.Count();
            // Counts the records left over for the final page; with 60 records, 60 % 56 = 4.
            m_intLastPage = _intNumRecords % (MaxNumLinesPerPage * MaxNumSectionsPerPage);
            // The page count is count/56 + 1, corrected below when the count is an exact multiple
            // of 56. For example, 60 records give 2 pages, 56 give 1, and 0 give 0, so the loop
            // never runs. A count of 28 keeps the +1 form, which also gives 1.
            totalNumPages = (_intNumRecords / 56) + 1;
            if (_intNumRecords != MaxNumLinesPerPage && m_intLastPage == 0)
            {
                totalNumPages = _intNumRecords / (56);
            }
            // Unlike GetDataGridItems, this has no fallback: Convert.ToInt32 turns null into 0 (no
            // padding) and throws FormatException on non-numeric text.
            maxDigitsDirectoryCode = Convert.ToInt32(SettingsReportServiceModel.MaxDigitsDirectoryCode);
            intNextRecord = 0;
            // The heading places the two resource strings twice, once over each column, separated
            // by tabs.
            string heading = string.Format(ResourceString("2001"), "!&&&&&&&&&&&&&&&") + '\t' + '\t' + '\t' + ResourceString("2002") + 
                            '\t' + '\t' + '\t' + '\t' + '\t' + string.Format(ResourceString("2001"), "!&&&&&&&&&&&&&&&") + '\t' + '\t' + 
                            '\t' + ResourceString("2002") + "\r\n" ;

            for (pageCount = 1; pageCount <= totalNumPages; pageCount++)
            {
                // Stops when the page count reaches past the last record.
                if (intNextRecord >= DirectoryCodes.Count())
                {
                    return;
                }
                var line1 = new TextBlockLine(heading, true) {Underline = true};
                TextBlockLines.Add(line1);
                FormatedText.Add(new Underline(new Run(heading)));
                // Page n starts at record 56 * (n - 1), and its left column takes records
                // pageIndex to pageIndex + 27.
                pageIndex = (MaxNumLinesPerPage * MaxNumSectionsPerPage) * (pageCount - 1);
                intNextRecord = pageIndex;
                for (; intNextRecord <= pageIndex + (MaxNumLinesPerPage-1); intNextRecord++)
                {
                    if (intNextRecord >= DirectoryCodes.Count())
                    {
                        break;
                    }
                    // Skip and Take enumerate DirectoryCodes again for every record.
                    var lb = DirectoryCodes.Skip(intNextRecord).Take(1).First();
                    string begin = lb.DisplayName.Substring(0, Math.Min(15, lb.DisplayName.Length));
                    string code = lb.DirectoryCode.PadLeft(maxDigitsDirectoryCode, '0');
                    // The name is cut to 15 characters and spaces pad the entry to 25; for
                    // example, "Smith" with code "007" gets 25 - 5 - 3 = 17 spaces. A 15-character
                    // name with a code longer than 10 characters makes the space count negative,
                    // and new string then throws.
                    line = begin + new string(' ', MaxDisplayLen - begin.Length - code.Length) + code;

                    DirectoryCodeServiceModel lb1 = null;
                    if (DirectoryCodes.Count() > intNextRecord + MaxNumLinesPerPage)
                    {
                        lb1 = DirectoryCodes.Skip(intNextRecord + MaxNumLinesPerPage).Take(1).FirstOrDefault();
                    }

                    if (lb1 != null)
                    {
                        string begin1 = lb1.DisplayName.Substring(0, Math.Min(lb1.DisplayName.Length, 15));
                        line = line + "\t\t\t\t\t" + begin1;
                        // Here the 25 spaces are counted from the name alone, so the right entry
                        // is wider than the left by the length of its code.
                        line = line + new string(' ', MaxDisplayLen - begin1.Length) + lb1.DirectoryCode.PadLeft(maxDigitsDirectoryCode, '0');
                    }
                    // The text line gets two line breaks for spacing, while FormatedText receives
                    // the bare line.
                    TextBlockLines.Add(new TextBlockLine(line + "\r\n\r\n", false));
                    FormatedText.Add(new Run(line));
                }

            }


        }

        public override void ExportDoc()
        {
            GenerateCsvFromDataGridItems(() => ColumnHeaders, GetDataGridItems, "DirectoryCodeInsertReport.csv");
        }      

        public string ReportText
        {
            get { return _reportText; }
            set
            {
                if (String.Equals(_reportText, value, StringComparison.Ordinal)) return;
                _reportText = value;
                RaisePropertyChanged("ReportText");
            }
        }

        public IEnumerable<DirectoryCodeServiceModel> DirectoryCodes
        {
            get { return _directoryCodes; }
            set
            {
                if (_directoryCodes == value) return;
                _directoryCodes = value;
                RaisePropertyChanged("DirectoryCodes");
            }
        }
    }
}
