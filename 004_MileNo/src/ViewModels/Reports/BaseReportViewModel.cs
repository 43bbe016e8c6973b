/*
 * Base for report view models. It offers virtual no-op hooks for load, unload, print and export, a
 * row count of 0, and helpers that turn header and row data into CSV text and save text through a
 * save dialog. The CSV path calls the header and row delegates, builds the text, then shows the
 * dialog. The file is written only when the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonServiceLocator;
using Microsoft.Win32;
using GarveVik.Enums;
using GarveVik.Helpers;
using GarveVik.Services.Interfaces;
using MileNo.Helpers;
using MileNo.Properties;
using System.IO;

namespace MileNo.ViewModels.Reports
{
    public class BaseReportViewModel : ViewModelBaseOverride
    {
        public BaseReportViewModel()
        {
            // Every report starts with the inherited DoNotSendViewModelPropertyChanged flag
            // raised.
            DoNotSendViewModelPropertyChanged = true;
        }

        public FacilityViewModel CurrentFacility
        {
            // Resolved through the service locator on each read, so it returns the main window's
            // current SelectedFacility rather than a stored value.
            get { return ServiceLocator.Current.GetInstance<MainWindowViewModel>().SelectedFacility; }
        }

        public virtual void Unload()
        {
        }

        public virtual void Load()
        {
        }

        public virtual void PrintDoc()
        {
        }

        public virtual void ExportDoc()
        {
        }

        /// <summary>
        /// Reports that do not override this report zero rows.
        /// </summary>
        public virtual int RowCount()
        {
            return 0;
        }

        #region HELPER

        protected void GenerateCsvFromDataGridItems(Func<IEnumerable<string>> headerDataAction, Func<IEnumerable<List<object>>> rowDataAction, string fileName)
        {
            var headerData = headerDataAction.Invoke();
            var rowData = rowDataAction.Invoke();

            var fileContent = GenerateCsvFromDataGridItems(headerData, rowData);

            ShowSaveFileDialogAndSaveContent(fileContent, fileName, SaveFileType.Csv);
        }

        protected string GenerateCsvFromDataGridItems(IEnumerable<string> headerData, IEnumerable<List<object>> rowData)
        {
            var sb = new StringBuilder();
            var csvHeadingLine = String.Join(",", headerData.ToArray());
            sb.AppendLine(csvHeadingLine);

            // Null cells become empty and cells containing a comma are wrapped in quotes, so a row
            // [1, null, "a, b"] gives 1,,"a, b"; header names are joined as they are, without
            // quoting.
            foreach (var newLine in from rowDataItem in rowData
                                    let currentRowData =
                                        from r in rowDataItem
                                        let value = r == null ? string.Empty : r.ToString() // take care of NULLs 
                                        select value.Contains(",") // if comma was contained within data record we need to quote it, ie. Description = "this, that and the other" should have been in csv as follow (note quotes) "this, that and the other"
                                                   ? string.Format("\"{0}\"", value)
                                                   : value
                                    select currentRowData.ToArray()
                                        into currentRowDataArray
                                        select String.Join(",", currentRowDataArray))
            {
                sb.AppendLine(newLine);
            }
            var fileContent = sb.ToString();
            return fileContent;
        }

        protected void ShowSaveFileDialogAndSaveContent(string fileContent, string defaultFileName, SaveFileType saveFileType)
        {
            var desktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The dialog opens on the desktop with the given default file name.
            var desktopPath = desktopFolder + "\\" + defaultFileName;

            // Text gets the .txt extension and every other SaveFileType gets .csv; the filter text
            // comes from the enum value's description.
            var sfd = new SaveFileDialog
            {
                Filter = saveFileType.GetDescription(),
                InitialDirectory = desktopFolder,
                FileName = desktopPath,
                DefaultExt = saveFileType == SaveFileType.Text ? ".txt" : ".csv"
            };

            // ShowDialog returns a nullable bool, and a null result counts as cancelled, so the
            // file is written only on an explicit OK.
            if (sfd.ShowDialog() ?? false)
                File.WriteAllText(sfd.FileName, fileContent);
        } 
        #endregion
    }
}
