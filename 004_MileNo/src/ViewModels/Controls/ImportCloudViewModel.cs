/*
 * Lists facilities from the cloud service that are not yet on this PC and imports the chosen one
 * into a local .mdb database on a BackgroundWorker. The constructor wires the commands, the worker
 * and DownloadProgress messages, then loads the cloud list. An import goes from
 * ImportFromCloudCommand_Execute, which sets the target path and shows the loading overlay, to
 * worker_DoWork, which calls the service and records success in _importSuccess.
 * worker_RunWorkerCompleted then reads that result, registers the facility locally, selects it in
 * the main window and hides the overlay. In offline mode, read from the application's SYSTEMMODE
 * property, no cloud calls are made and the list is empty.
 */
namespace MileNo.ViewModels.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using GalaSoft.MvvmLight.CommandWpf;
    using GalaSoft.MvvmLight.Messaging;
    using Helpers;
    using Microsoft.Win32;
    using CommonServiceLocator;
    using GarveVik.Enums;
    using GarveVik.Helpers;
    using GarveVik.Models;
    using GarveVik.Services.Interfaces;
    using MileNo.Enums;
    using MileNo.Messages;
    using MileNo.Properties;
    using MileNo.ViewModels.Tabs;
    using BrimeMex.Messages;
    using RalviTo.Utilities;
    using MessageBox = System.Windows.Forms.MessageBox;
    using Application = System.Windows.Application;
    

    public class ImportCloudViewModel : BaseViewModel
    {
        /// <summary>
        /// Facilities already known locally, resolved from the service locator. Their IDs are sent
        /// to the cloud query so those facilities can be left out.
        /// </summary>
        private readonly ObservableCollection<FacilityViewModel> _facilities;
        private ObservableCollection<FacilityViewModel> _cloudFacilities;
        private FacilityViewModel _cloudFacility;
        private ObservableCollection<FacilityManager> _facilityManagers;
        /// <summary>
        /// Written by the worker thread in worker_DoWork and read in worker_RunWorkerCompleted. It
        /// is reset only by the next import, which overwrites it.
        /// </summary>
        private bool _importSuccess = false;
        private string _totalImages;
        private string _currentImage;
        
        private Visibility _coutnerVisibility;
        public ObservableCollection<FacilityManager> FacilityManagers
        {
            get
            {
                // Filled once by PopulateManagerEmail. An empty collection is the signal to fetch
                // installer managers from the service.
                if (_facilityManagers == null)
                {
                    _facilityManagers = new ObservableCollection<FacilityManager>();
                }

                return _facilityManagers;
            }
        }

        public string TotalImages
        {
            get
            {
                return this._totalImages;
            }

            set
            {
                if (string.Equals(this._totalImages, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._totalImages = value;
                this.RaisePropertyChanged("TotalImages", false);
            }
        }

        public string CurrentImage
        {
            get
            {
                return this._currentImage;
            }

            set
            {
                if (string.Equals(this._currentImage, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._currentImage = value;
                this.RaisePropertyChanged("CurrentImage", false);
            }
        }

        public Visibility CounterVisibility
        {
            get
            {
                return _coutnerVisibility;
            }

            set
            {
                if (this._coutnerVisibility == value)
                {
                    return;
                }

                _coutnerVisibility = value;
                this.RaisePropertyChanged("CounterVisibility", false);
            }
        }

        public ObservableCollection<FacilityViewModel> CloudFacilities
        {
            get
            {
                return this._cloudFacilities;
            }

            set
            {
                if (this._cloudFacilities == value)
                {
                    return;
                }

                this._cloudFacilities = value;
                this.RaisePropertyChanged("CloudFacilities", false);
            }
        }
        
        public FacilityViewModel CloudFacility
        {
            get
            {
                return this._cloudFacility;
            }

            set
            {
                if (this._cloudFacility == value)
                {
                    return;
                }

                this._cloudFacility = value;
                this.RaisePropertyChanged("CloudFacility", false);
            }
        }

        #region Public Commands
        
        public RelayCommand CancelCommand { get; set; }

        public RelayCommand ImportFromCloudCommand { get; set; }

        #endregion Public Commands
        /// <summary>
        /// Runs one import at a time. ImportFromCloudCommand_Execute checks IsBusy before starting.
        /// </summary>
        private readonly BackgroundWorker _worker = new BackgroundWorker();
        public Dictionary<string, string> States { get; set; }

        public ImportCloudViewModel(IIxvadorService ixvadorService) : base(ixvadorService)
        {
            this._facilities = ServiceLocator.Current.GetInstance<ObservableCollection<FacilityViewModel>>();
            this.ImportFromCloudCommand = new RelayCommand(ImportFromCloudCommand_Execute, ImportFromCloudCommand_CanExecute);
            this.CancelCommand = new RelayCommand(CancelCommand_Execute);
            
            // The download counter stays hidden until a DownloadProgress message reports work
            // still pending.
            this.CounterVisibility = Visibility.Hidden;

            _worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            
            // The view model registers itself as recipient, so progress messages reach
            // UpdateDownload for as long as that registration lasts.
            Messenger.Default.Register<DownloadProgress>(this, UpdateDownload);

            // CloudFacility is still null in a new instance, so the cloud list is always fetched
            // during construction.
            if (CloudFacility == null)
            {
                RefreshCloudFacilities();
            }
        }

        private void UpdateDownload(DownloadProgress progress)
        {
            // Progress can arrive from a non-UI thread, so the updates are marshalled to the WPF
            // dispatcher at Send priority. The counter shows while the current count is below the
            // total. For example, 3 of 10 shows it, and 10 of 10 hides it.
            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                if (progress.CurrentDownload < progress.TotalDownloads)
                {
                    CounterVisibility = Visibility.Visible;
                }
                else
                {
                    CounterVisibility = Visibility.Hidden;
                }
                
                TotalImages = progress.TotalDownloads.ToString();
                CurrentImage = progress.CurrentDownload.ToString();
            }));
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide));
            // e.Result is read only when DoWork finished without an exception and the service
            // reported success. Any other outcome shows the error message.
            if (e.Error == null && _importSuccess)
            {
                var importedFacility = (FacilityViewModel)e.Result;
                // The imported facility is added to the locally held list first, so the First
                // lookup by FacilityId on the next line finds it.
                var cloudFacilities = ServiceLocator.Current.GetInstance<ObservableCollection<FacilityViewModel>>();
                cloudFacilities.Add(importedFacility);

                var vm = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                vm.SetFacility(cloudFacilities.First(f => f.FacilityId == importedFacility.FacilityId));

                // Removed from the cloud list so the same facility cannot be offered for import
                // again.
                this.CloudFacilities.Remove(importedFacility);

                CounterVisibility = Visibility.Hidden;

                // A placeholder entry, recognised by its name, is dropped once a real facility
                // exists.
                var defaultFacility = cloudFacilities.FirstOrDefault(f => f.FacilityName == "[no properties]");
                if (defaultFacility != null)
                {
                    cloudFacilities.Remove(defaultFacility);
                }

                vm.SelectedFacility.RefreshAccessSystems();

                // Set the Facility Import to not add a new fac, and focus on the selected
                var tab = vm.Tabs.OfType<FacilitiesViewModel>().First();
                // The facility editor is switched out of add mode and pointed at the newly
                // selected facility. The tab is then marked clean, so the import itself does not
                // count as an unsaved edit.
                var facilityEditor = tab.ManageFacilityControlViewModel;
                facilityEditor.AddingNew = false;
                facilityEditor.SelectedFacilityFvm = vm.SelectedFacility;

                vm.CurrentTabIsDirty = false;

                MessageBox.Show(Resources.FacilityImport_Complete);
            }
            else
            {
                MessageBox.Show(Resources.FacilityImport_Error);
            }
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var facility = (FacilityViewModel)e.Argument;
            // Runs on the worker thread. The service result becomes the success flag, and the
            // facility is passed back as e.Result for the completion handler.
            _importSuccess = IxvadorService.ImportFacility(facility.ToFacility(), Token);
            e.Result = facility;
        }

        public void PopulateManagerEmail()
        {
            if (!IsOfflineMode())
            {
                // Installer managers are fetched only while the list is empty, so later refreshes
                // reuse the first result.
                if (FacilityManagers.Count < 1)
                {
                    foreach (var manager in IxvadorService.GetInstallerManagers(Token))
                    {
                        FacilityManagers.Add(manager);
                    }
                }

                foreach (var cloudFacility in CloudFacilities)
                {
                    foreach (var manager in cloudFacility.ManagersList)
                    {
                        // Every manager of every cloud facility is marked checked. Its email is
                        // copied from the installer manager with the same ManagerId, or set to
                        // empty when there is none.
                        manager.IsChecked = true;
                        var associatedManager = FacilityManagers.FirstOrDefault(f => f.ManagerId == manager.ManagerId);
                        if (associatedManager != null)
                        {
                            manager.EmailAddress = associatedManager.EmailAddress;
                        }
                        else
                        {
                            manager.EmailAddress = string.Empty;
                        }
                    }

                    // The emails are joined with ", ". For example, "a" and "b" give "a, b". An
                    // empty email still adds a separator, so "a" and "" give "a, ".
                    cloudFacility.ManagerEmail = (cloudFacility.ManagersList != null && cloudFacility.ManagersList.Any())
                                                    ? cloudFacility.ManagersList.Select(m => m.EmailAddress).Aggregate((i, j) => i + ", " + j)
                                                    : string.Empty;
                }
            }
        }

        private bool IsOfflineMode()
        {
            // The mode is stored in the application's Properties under SYSTEMMODE and unboxed to
            // SystemMode. Offline mode skips every cloud call in this class.
            return (SystemMode)Application.Current.Properties["SYSTEMMODE"] == SystemMode.Offline;
        }
        
        /// <summary>
        /// Gets a list of facilities on the cloud that aren't already on this PC
        /// </summary>
        public void RefreshCloudFacilities()
        {
            // Must run before PopulateManagerEmail, which walks the CloudFacilities this call
            // fills.
            GetCloudOnlyFacilities();
            PopulateManagerEmail();
        }

        /// <summary>
        /// Gets the list of Cloud facilities
        /// </summary>
        private void GetCloudOnlyFacilities()
        {
            if (IsOfflineMode())
            {
                CloudFacilities = new ObservableCollection<FacilityViewModel>();
            }
            else
            {
                var existingFacilities = _facilities.Select(f => f.FacilityId).ToList();
                var cloudFacilities = IxvadorService.GetCloudFacilities(existingFacilities, Token).Select(f => f.ToViewModelFromCloud()).ToList();

                if (CloudFacilities == null)
                {
                    CloudFacilities = new ObservableCollection<FacilityViewModel>(cloudFacilities);
                }
                else
                {
                    // An existing collection is cleared and refilled in place, so bindings keep
                    // the same instance. A new collection is created only on the first load.
                    CloudFacilities.Clear();
                    foreach (var cloudFacility in cloudFacilities)
                    {
                        CloudFacilities.Add(cloudFacility);
                    }
                }
            }

            if (CloudFacilities.Any())
            {
                CloudFacility = CloudFacilities.First();
            }
            else
            {
                // With no cloud facilities, a blank FacilityViewModel is selected instead of
                // leaving the selection null.
                CloudFacility = new FacilityViewModel();
            }
        }

        private void CancelCommand_Execute()
        {
            // Clearing the selection makes ImportFromCloudCommand_CanExecute return false.
            CloudFacility = null;
        }

        private bool ImportFromCloudCommand_CanExecute()
        {
            return CloudFacility != null && CloudFacility.FacilityId != null;
        }

        private void ImportFromCloudCommand_Execute()
        {
            // Spaces are removed before GetLegalFileName adjusts the name. For example, "North
            // Park" becomes "NorthPark", then "NorthPark.mdb" under LocalDatabasePath if no
            // further change is made.
            var name = CloudFacility.FacilityName.Replace(" ", "");

            var fileName = DatabaseHelper.GetLegalFileName(name);
            var path = System.IO.Path.Combine(DatabaseHelper.LocalDatabasePath(), fileName + ".mdb");

            CloudFacility.DatabasePath = path;

            // A request made while an import is still running is ignored. The overlay is shown
            // only when a run actually starts.
            if (!_worker.IsBusy)
            {
                Messenger.Default.Send<ToggleLoadingOverlay>(new ToggleLoadingOverlay(ToggleOverlay.Show));

                _worker.RunWorkerAsync(CloudFacility);
            }
        }
    }
}
