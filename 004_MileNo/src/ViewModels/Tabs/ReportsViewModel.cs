/*
 * Drives a reports tab. The user picks one entry from a fixed list of report instruction screens,
 * and that screen becomes the current report. When Display is pressed, or at once for two of the
 * screen types, the screen builds a real report from the current facility's database path and
 * access-system unit key. CurrentReport is the shared state: each change through its setter
 * unloads the old report, loads the new one and requeries Print and Export. The Print and Export
 * checks also set ReportError for the view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Enums;
using MileNo.Messages;
using MileNo.Properties;
using MileNo.ViewModels.Reports;
using System.Windows.Documents;

namespace MileNo.ViewModels.Tabs
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class ReportsViewModel : BaseTabViewModel
    {

        private BaseReportInstructionsViewModel _selectedReportType;
        private BaseReportViewModel _currentReport;
        private string _reportError;

        /// <summary>
        /// Returns the instance itself, so a view can bind to the tab's view model through this
        /// property.
        /// </summary>
        public ReportsViewModel CurrentTabViewModel { get { return this; } }

        protected override void Deactivate()
        {
        }

        /// <summary>
        /// Each activation returns the selection to the first list entry, which also resets the
        /// filters of the screen that was selected before.
        /// </summary>
        protected override void Activate()
        {
            SelectedReportType = ReportTypes[0];
        }

        /// <summary>
        /// Nothing on this tab is persisted, so saving always reports success.
        /// </summary>
        public override bool Save()
        {
            return true;
        }

        public override void CancelSave()
        {

        }

        public BaseReportInstructionsViewModel SelectedReportType
        {
            get
            {
                return _selectedReportType;
            }
            set
            {
                if (_selectedReportType == value) return;
                // Filters on the screen being left are reset, so returning to it later starts from
                // its defaults.
                if (_selectedReportType != null)
                {
                    _selectedReportType.ResetFilters();
                }
                _selectedReportType = value;
                ((RelayCommand)DisplayCommand).RaiseCanExecuteChanged();
                ((RelayCommand)DisplayCommand).RaiseCanExecuteChanged();
                RaisePropertyChanged("SelectedReportType");

                // Selecting a type makes its instructions screen the current report; the
                // CurrentReport setter may then replace it straight away with a built report.
                CurrentReport = _selectedReportType;
            }
        }

        private ObservableCollection<BaseReportInstructionsViewModel> _reportTypes;
        public ObservableCollection<BaseReportInstructionsViewModel> ReportTypes
        {
            get { return _reportTypes; }
            set
            {
                if (_reportTypes == value) return;
                _reportTypes = value;
                RaisePropertyChanged("ReportTypes");
            }
        }

        public BaseReportViewModel CurrentReport
        {
            get
            {
                return _currentReport;
            }
            set
            {
                if (_currentReport == value) return;
                // The outgoing report is unloaded before the replacement is stored and loaded.
                if (_currentReport != null)
                {
                    _currentReport.Unload();
                }
                _currentReport = value;
                RaisePropertyChanged("CurrentReport");
                // Load runs for each new value; the constructor's null assignment never reaches
                // here, because the field is still null and the early return above ends the call.
                _currentReport.Load();
                var reportInstructions = _currentReport as BaseReportInstructionsViewModel;
                // SetupInstructions may set CurrentReport again from inside this setter; that
                // nested call unloads this screen, and this outer call then finishes by requerying
                // Print and Export against the built report.
                if (reportInstructions != null)
                {
                    SetupInstructions(reportInstructions);
                }
                ((RelayCommand)PrintCommand).RaiseCanExecuteChanged();
                ((RelayCommand)ExportCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Sets NoSystem on the screen when the facility has no usable access system. For unit and
        /// directory-code-insert screens, the report is built right away, without Display being
        /// pressed.
        /// </summary>
        private void SetupInstructions(BaseReportInstructionsViewModel asReportInstructions)
        {
            FacilityViewModel currentProperty = CurrentFacility;
            AccessSystemViewModel curAccessSystem = currentProperty.SelectedAccessSystem;
            // The placeholder name marks the entry shown when a facility has no access systems; it
            // is handled the same as a missing system.
            if (curAccessSystem == null || curAccessSystem.AccessSystemName == "[no access systems]")
            {
                asReportInstructions.NoSystem = true;
                return;
            }
            asReportInstructions.NoSystem = false;

            if (asReportInstructions is UnitReportInstructionsViewModel || asReportInstructions is DirectoryCodeInsertReportInstructionsViewModel)
            {
                string dbPath = currentProperty.DatabasePath;
                SetCurrentReport(dbPath, curAccessSystem.Unitkey);
            }
        }

        /// <summary>
        /// Wraps the build in show and hide messages for the loading overlay; the selected
        /// instructions screen produces the report, and the result replaces the screen as
        /// CurrentReport.
        /// </summary>
        private void SetCurrentReport(string dbPath, string unitKey)
        {
            Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Show));

            CurrentReport = SelectedReportType.GetReport(dbPath, unitKey);

            Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide));
        }


        ICommand _displayCommand;
        public ICommand DisplayCommand
        {
            get
            {
                return _displayCommand;
            }
            set
            {
                if (_displayCommand == value) return;
                _displayCommand = value;
                RaisePropertyChanged("DisplayCommand");
            }
        }

        ICommand _printCommand;
        public ICommand PrintCommand
        {
            get
            {
                return _printCommand;
            }
            set
            {
                if (_printCommand == value) return;
                _printCommand = value;
                RaisePropertyChanged("PrintCommand");
            }
        }

        ICommand _exportCommand;
        public ICommand ExportCommand
        {
            get
            {
                return _exportCommand;
            }
            set
            {
                if (_exportCommand == value) return;
                _exportCommand = value;
                RaisePropertyChanged("ExportCommand");
            }
        }

        public ReportsViewModel()
            : base(Resources.Tab_Reports)
        {
            // List order matters: index 0, the NoReportInstructionsViewModel, is the entry that
            // the constructor and Activate select.
            ReportTypes = new ObservableCollection<BaseReportInstructionsViewModel>(new List<BaseReportInstructionsViewModel>
                {
                    new NoReportInstructionsViewModel(),
                    new UnitReportInstructionsViewModel(),
                    new CredentialReportInstructionsViewModel(),
                    new TransactionReportInstructionsViewModel(),
                    new TenantReportInstructionsViewModel(),
                    new DirectoryCodeReportInstructionsViewModel(),
                    new DirectoryCodeInsertReportInstructionsViewModel()
                });

            // Commands are created before any selection, because the setters below call
            // RaiseCanExecuteChanged on them through casts to RelayCommand.
            DisplayCommand = new RelayCommand(DisplayCommand_Click, CanDisplay);
            PrintCommand = new RelayCommand(PrintCurrentData, CanPrintCurrentData);
            ExportCommand = new RelayCommand(ExportCurrentData, CanExportCurrentData);

            // The field is still null here, so this assignment returns early without loading
            // anything.
            CurrentReport = null;
            SelectedReportType = ReportTypes[0];
        }

        private void DisplayCommand_Click()
        {
            FacilityViewModel currentProperty = CurrentFacility;
            // Display is enabled only while an instruction screen is shown; without a facility or
            // a real access system nothing is built.
            if (currentProperty == null) return;
            AccessSystemViewModel curAccessSystem = currentProperty.SelectedAccessSystem;
            if (curAccessSystem == null || curAccessSystem.AccessSystemName == "[no access systems]") return;
            string dbPath = currentProperty.DatabasePath;
            SetCurrentReport(dbPath, curAccessSystem.Unitkey);
        }

        /// <summary>
        /// Display is offered only while an instructions screen, not a built report, is current.
        /// </summary>
        private bool CanDisplay()
        {
            return CurrentIsInstructions();
        }

        /// <summary>
        /// Printing and exporting are handed to the built report; the commands allow them only when
        /// CanExportOrPrint passes.
        /// </summary>
        private void PrintCurrentData()
        {
            int count = CurrentReport.RowCount();
            CurrentReport.PrintDoc();
        }

        private void ExportCurrentData()
        {
            CurrentReport.ExportDoc();
        }

        private bool CanPrintCurrentData()
        {
            return CanExportOrPrint() && !CurrentIsInstructions();
        }

        private bool CanExportCurrentData()
        {
            return CanExportOrPrint() && !CurrentIsInstructions();
        }

        public string ReportError
        {
            get
            {
                return _reportError;
            }
            set
            {
                // The ordinal comparison skips the change notification when the same message is
                // set again, which happens each time the command checks rerun.
                if (string.Equals(_reportError, value, StringComparison.Ordinal)) return;
                _reportError = value;
                RaisePropertyChanged("ReportError");
            }
        }

        /// <summary>
        /// Called from the Print and Export CanExecute handlers, so evaluating it also updates
        /// ReportError. Example: with a facility whose placeholder access system is selected, the
        /// error names the missing Access System and both commands stay disabled. The error is
        /// cleared only once a real report type is selected; with the none-selected type, the
        /// previous message remains.
        /// </summary>
        private bool CanExportOrPrint()
        {
            FacilityViewModel currentProperty = CurrentFacility;
            if (currentProperty == null || currentProperty.FacilityName == "[no properties]")
            {
                ReportError = "A facility must be created before reports can be loaded.";
                return false;
            }

            AccessSystemViewModel curAccessSystem = currentProperty.SelectedAccessSystem;
            if (curAccessSystem == null || curAccessSystem.AccessSystemName == "[no access systems]")
            {
                ReportError = "An Access System must be created before reports can be loaded for the selected Facility.";
                return false;
            }

            // A type counts as selected only if it has a non-empty name that differs from the
            // none-selected resource text.
            bool isSelected = SelectedReportType != null &&
                              !string.IsNullOrEmpty(SelectedReportType.ReportName) &&
                              SelectedReportType.ReportName != Resources.ReportName_NoneSelected;
            if (isSelected)
            {
                ReportError = string.Empty;
            }

            return isSelected && !CurrentIsInstructions();

        }

        private bool CurrentIsInstructions()
        {
            // IsSubclassOf is true only for types derived from BaseReportInstructionsViewModel,
            // not for that class itself; a null CurrentReport counts as not being instructions.
            return CurrentReport != null && CurrentReport.GetType().IsSubclassOf(typeof(BaseReportInstructionsViewModel));
        }
    }
}
