/*
 * Imports a facility from a chosen Access .mdb file: the user picks a file, fills in facility
 * details, and the import runs on a background worker. SelectFileCommand sets ImportPath and a
 * fresh FacilityViewModel. ImportFromFileCommand validates that model, shows the loading overlay
 * and starts the worker. DoWork calls AddNewFacility and leaves the result in _newFacility for
 * RunWorkerCompleted, which adds the facility to the shared facility list, selects it in the main
 * window and resets the form. The overlay is hidden on each completion path, whether the import
 * succeeded, returned nothing or threw.
 */
namespace MileNo.ViewModels.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections.ObjectModel;
    using System.Windows;
    using GalaSoft.MvvmLight.CommandWpf;
    using GalaSoft.MvvmLight.Messaging;
    using CommonServiceLocator;
    using Microsoft.Win32;
    using GarveVik.Enums;
    using GarveVik.Models;
    using GarveVik.Services.Interfaces;
    using MileNo.Helpers;
    using MileNo.Messages;
    using MileNo.ViewModels.Tabs;
    using Facility = GarveVik.Models.Facility;

    public class ImportFileViewModel : BaseViewModel
    {
        /// <summary>
        /// A single worker serves every import; the IsBusy check before RunWorkerAsync stops a
        /// second run while one is active.
        /// </summary>
        private readonly BackgroundWorker _worker = new BackgroundWorker();
        private bool _isFocused;
        private SystemMode _systemMode;
        private FacilityViewModel _facility;
        private string _importPath;
        /// <summary>
        /// Hands the service result from DoWork to RunWorkerCompleted; null there means the import
        /// failed or produced nothing.
        /// </summary>
        private Facility _newFacility;
        private ObservableCollection<FacilityManager> _facilityManagers;
        private Dictionary<string, string> _states;
        private RelayCommand _selectFileCommand;
        private RelayCommand _cancelCommand;
        private RelayCommand _importFromFileCommand;
        public ImportFileViewModel(IIxvadorService ixvadorService)
            : base(ixvadorService)
        {
            _worker.DoWork += worker_DoWork;
            _worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            ImportFromFileCommand = new RelayCommand(ImportFromFileCommand_Execute, ImportFromFileCommand_CanExecute);
            SelectFileCommand = new RelayCommand(SelectFileCommand_Execute);
            CancelCommand = new RelayCommand(CancelCommand_Execute);
            // The application must store a SystemMode under "SYSTEMMODE" before this runs;
            // unboxing a missing (null) entry to the enum throws. In offline mode the manager list
            // stays empty and the service is not queried.
            SystemMode = (SystemMode)Application.Current.Properties["SYSTEMMODE"];
            if (SystemMode == SystemMode.Offline)
            {
                FacilityManagers = new ObservableCollection<FacilityManager>();
            }
            else
            {
                FacilityManagers = new ObservableCollection<FacilityManager>(IxvadorService.GetInstallerManagers(Token));
            }
        }

        public bool IsFocused
        {
            get { return _isFocused; }
            set
            {
                if (_isFocused == value) return;
                _isFocused = value;
                RaisePropertyChanged("IsFocused");
            }
        }

        public string ErrorMsg
        {
            // Depends on Facility, so the Facility setter also raises ErrorMsg.
            get { return Facility == null ? string.Empty : Facility.ErrorMsg; }
        }

        public bool IsOfflineMode
        {
            get { return _systemMode == SystemMode.Offline; }
        }

        private SystemMode SystemMode
        {
            get { return _systemMode; }
            set
            {
                if (_systemMode == value) return;
                _systemMode = value;
                RaisePropertyChanged("SystemMode");
                RaisePropertyChanged("IsOfflineMode");
            }
        }

        public ObservableCollection<FacilityManager> FacilityManagers
        {
            get { return _facilityManagers; }
            set
            {
                if (_facilityManagers == value) return;
                _facilityManagers = value;
                RaisePropertyChanged("FacilityManagers");
            }
        }

        public FacilityViewModel Facility
        {
            get { return _facility; }
            set
            {
                if (_facility == value) return;
                _facility = value;
                RaisePropertyChanged("ErrorMsg");
                RaisePropertyChanged("Facility");
            }
        }

        public bool IsEnabled
        {
            // Uses the same test as ImportFromFileCommand_CanExecute, so the bound enabled state
            // and the command agree.
            get { return !string.IsNullOrEmpty(ImportPath); }
        }

        public string ImportPath
        {
            get { return _importPath; }
            set
            {
                // Ordinal comparison, so a path that differs only in letter case still counts as a
                // change and raises IsEnabled.
                if (string.Equals(_importPath, value, StringComparison.Ordinal)) return;
                _importPath = value;
                RaisePropertyChanged("IsEnabled");
                RaisePropertyChanged("ImportPath");
            }
        }

        public Dictionary<string, string> States
        {
            get { return _states; }
            set
            {
                if (_states == value) return;
                _states = value;
                RaisePropertyChanged("States");
            }
        }

        public RelayCommand SelectFileCommand
        {
            get { return _selectFileCommand; }
            set
            {
                if (_selectFileCommand == value) return;
                _selectFileCommand = value;
                RaisePropertyChanged("SelectFileCommand");
            }
        }

        private void SelectFileCommand_Execute()
        {
            var open = new OpenFileDialog { Filter = "Database files(*.mdb)|*.mdb" };
            // ShowDialog returns a nullable bool; null and false are both treated as a cancelled
            // dialog and leave the current state untouched.
            if (open.ShowDialog().GetValueOrDefault())
            {
                ImportPath = open.FileName;
                // A new FacilityViewModel discards details entered for any earlier file.
                Facility = new FacilityViewModel();
                // Nothing in this class sets IsFocused back to false, so after the first selection
                // this assignment raises no change.
                IsFocused = true;
            }
        }

        public RelayCommand CancelCommand
        {
            get { return _cancelCommand; }
            set
            {
                if (_cancelCommand == value) return;
                _cancelCommand = value;
                RaisePropertyChanged("CancelCommand");
            }
        }

        private void CancelCommand_Execute()
        {
            Facility = new FacilityViewModel();
            // Clearing the path disables the import command until another file is chosen.
            ImportPath = string.Empty;
        }

        public RelayCommand ImportFromFileCommand
        {
            get { return _importFromFileCommand; }
            set
            {
                if (_importFromFileCommand == value) return;
                _importFromFileCommand = value;
                RaisePropertyChanged("ImportFromFileCommand");
            }
        }

        private bool ImportFromFileCommand_CanExecute()
        {
            return !string.IsNullOrEmpty(ImportPath);
        }

        private void ImportFromFileCommand_Execute()
        {
            // Clears earlier errors first, so a stale message does not survive a valid retry.
            Facility.SaveErrors = string.Empty;
            if (!Facility.IsValid())
            {
                Facility.SaveErrors = Properties.Resources.GenericSaveError;
                return;
            }

            // The overlay is shown even if the worker is already busy; the run in progress hides
            // it when it completes.
            Messenger.Default.Send(new ToggleLoadingOverlay(Enums.ToggleOverlay.Show, false));
            if (!_worker.IsBusy)
            {
                _worker.RunWorkerAsync();
            }
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. Exceptions are caught here and turned into a SaveErrors
            // message, so RunWorkerCompleted sees a null _newFacility rather than an error
            // argument.
            try
            {
                _newFacility = IxvadorService.AddNewFacility(Facility.ToFacility(), Token, ImportPath, IsOfflineMode);
            }
            catch (Exception ex)
            {
                _newFacility = null;
                Facility.SaveErrors = ex.Message;
                RaisePropertyChanged("ErrorMsg");
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the thread that started the worker, so touching the bound collection and
            // view models is allowed here. Any exception, such as First finding no match, ends in
            // the catch block, which hides the overlay and shows the message.
            try
            {
                if (_newFacility != null)
                {
                    var observableCollection = ServiceLocator.Current.GetInstance<ObservableCollection<FacilityViewModel>>();
                    var newFacilityViewModel = _newFacility.ToViewModel();
                    // The new item must be added before SetFacility, because the lookup on the
                    // next lines finds it by FacilityId with First, which throws if it is absent.
                    observableCollection.Add(newFacilityViewModel);
                    var mainWindowViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                    mainWindowViewModel.SetFacility(observableCollection.First(f => f.FacilityId == newFacilityViewModel.FacilityId));
                    // Removes the placeholder entry named "[no properties]" once a real facility
                    // exists; if there is no placeholder, nothing happens.
                    var temp = observableCollection.FirstOrDefault(f => f.FacilityName == "[no properties]");
                    if (temp != null)
                    {
                        observableCollection.Remove(temp);
                    }
                    mainWindowViewModel.SelectedFacility.RefreshAccessSystems();
                    // Requires a FacilitiesViewModel among the main window tabs; without one,
                    // First throws and the catch reports the error.
                    var facilitiesViewModel = mainWindowViewModel.Tabs.OfType<FacilitiesViewModel>().First();
                    var manageFacilityControlViewModel = facilitiesViewModel.ManageFacilityControlViewModel;
                    manageFacilityControlViewModel.AddingNew = false;
                    manageFacilityControlViewModel.SelectedFacilityFvm = mainWindowViewModel.SelectedFacility;
                    // Resets the form and clears the path so the same file is not imported twice
                    // by accident.
                    Facility = new FacilityViewModel();
                    ImportPath = string.Empty;
                    mainWindowViewModel.CurrentTabIsDirty = false;
                    Messenger.Default.Send(new ToggleLoadingOverlay(Enums.ToggleOverlay.Hide, false));
                    // The overlay is hidden before this modal box appears, so it does not cover
                    // the box while it waits for the user.
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.FacilityImport_Complete);
                    _newFacility = null;
                }
                else
                {
                    Messenger.Default.Send(new ToggleLoadingOverlay(Enums.ToggleOverlay.Hide, false));
                }
            }
            catch (Exception ex)
            {
                Messenger.Default.Send(new ToggleLoadingOverlay(Enums.ToggleOverlay.Hide, false));
                Facility.SaveErrors = ex.Message;
                RaisePropertyChanged("ErrorMsg");
            }
        }
    }
}
