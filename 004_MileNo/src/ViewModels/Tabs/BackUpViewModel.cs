/*
 * Backs up the selected facility's database through the service and lists the backups held for
 * that facility. Activate hooks the parent's PropertyChanged and the UploadProgress message once,
 * guarded by a flag that Deactivate clears when it unhooks them. It then loads all backups for the
 * session and filters them by the facility's GUID. The backup command pings OAuth and then runs
 * SaveBackUp on a BackgroundWorker; progress messages drive the counter properties meanwhile, and
 * on completion the list is reloaded and a message box reports the result. The download command
 * fetches one blob by URI and writes it to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

using Microsoft.Win32;
using GarveVik.Services.Interfaces;
using GarveVik.Models;
using GarveVik.Messges;
using MileNo.Helpers;
using RalviTo.Utilities;


namespace MileNo.ViewModels.Tabs
{

    public class BackUpViewModel : BaseTabViewModel
    {

        /// <summary>
        /// Set by worker_DoWork from the value that SaveBackUp returns.
        /// </summary>
        private BackUpBlob _newBackup;

        private ObservableCollection<BackUpBlob> _backUpBlobs;

        private string _totalImages;
        private string _currentImage;
        private Visibility _coutnerVisibility;

        /// <summary>
        /// Created on the first backup and then reused, so its handlers are attached only once.
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// Holds the unfiltered result of the last GetBackups call; MainwindowChanged filters this
        /// cache rather than calling the service again.
        /// </summary>
        private IEnumerable<BackUpBlob> _allBlobs;

        public BackUpViewModel(IIxvadorService ixvadorService) : base(MileNo.Properties.Resources.Tab_BackUps, ixvadorService, false, true)
        {
            BackUpCommand = new RelayCommand(BackUpCommand_Execute, BackUpCommand_CanExecute);

            DownloadCommand = new RelayCommand<string>(DownloadCommand_Execute, DownloadCommand_CanExecute);
        }

        public string TotalImages
        {
            get
            {
                return _totalImages;
                
            }
            set
            {
                if (String.Equals(_totalImages, value, StringComparison.Ordinal)) return;
                _totalImages = value;
                RaisePropertyChanged("TotalImages");
            }
        }

        public string CurrentImage
        {
            get
            {
                return _currentImage;

            }
            set
            {
                if (String.Equals(_currentImage, value, StringComparison.Ordinal)) return;
                _currentImage = value;
                RaisePropertyChanged("CurrentImage");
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
                if (_coutnerVisibility == value) return;
                _coutnerVisibility = value;
                RaisePropertyChanged("CounterVisibility");
            }

        }

        /// <summary>
        /// Returns the instance itself.
        /// </summary>
        public BackUpViewModel CurrentTabViewModel
        {
            get { return this; }
        }

        public ObservableCollection<BackUpBlob> BackUpBlobs
        {
            get { return _backUpBlobs; }
            set
            {
                if (_backUpBlobs == value) return;
                _backUpBlobs = value;
                RaisePropertyChanged("BackUpBlobs");

            }
        }

        /// <summary>
        /// Keeps Activate and Deactivate from adding or removing the handlers twice; without it,
        /// repeated Activate calls would subscribe MainwindowChanged more than once.
        /// </summary>
        private bool _listeningAndRegistered = false;
        /// <summary>
        /// Set when a progress message shows uploads still pending. It is only ever set to true
        /// here, and worker_RunWorkerCompleted reads it to choose the completion text.
        /// </summary>
        private bool showimageMsg = false;
        protected override void Deactivate()
        {
            if (_listeningAndRegistered)
            {
                ParentVM.PropertyChanged -= MainwindowChanged;

                Messenger.Default.Unregister<UploadProgress>(this, UpdateDownload);

                _listeningAndRegistered = false;
            }

        }

        protected override void Activate()
        {
            if (!_listeningAndRegistered)
            {
                ParentVM.PropertyChanged += MainwindowChanged;

                Messenger.Default.Register<UploadProgress>(this, UpdateDownload);

                _listeningAndRegistered = true;

            }
            // The counter is hidden on each activation until an UploadProgress message shows work
            // pending.
            CounterVisibility = Visibility.Hidden;
            GetBackups();
        }

        public override bool Save()
        {
            return true;
        }

        public override void CancelSave()
        {

        }


        private void GetBackups()
        {
            _allBlobs = IxvadorService.GetBackUpBlobses(SessionValues.Token);

            // FacilityId is parsed as a Guid here; as in the change handler, a null or placeholder
            // facility leaves an empty list.
            BackUpBlobs = new ObservableCollection<BackUpBlob>(ParentVM.SelectedFacility != null && ParentVM.SelectedFacility.FacilityName != "[no properties]"
                ? _allBlobs.Where(f => f.FacilityGuid == new Guid(ParentVM.SelectedFacility.FacilityId))
                : Enumerable.Empty<BackUpBlob>());

        }
        #region Commands

        private RelayCommand _backUpCommand;
        private RelayCommand<string> _downloadCommand;

        public RelayCommand BackUpCommand
        {
            get { return _backUpCommand; }
            set
            {
                if (Equals(_backUpCommand, value)) return;
                _backUpCommand = value;
                RaisePropertyChanged(() => BackUpCommand);
            }
        }

        public RelayCommand<string> DownloadCommand
        {
            get { return _downloadCommand; }
            set
            {
                if (Equals(_downloadCommand, value)) return;
                _downloadCommand = value;
                RaisePropertyChanged(() => DownloadCommand);
            }
        }


        private void MainwindowChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedFacility")
            {
                // The current collection is emptied first, so a null or placeholder facility
                // leaves an empty list, while a real facility gets a new collection.
                BackUpBlobs.Clear();
                if (ParentVM.SelectedFacility != null && ParentVM.SelectedFacility.FacilityName != "[no properties]")
                {
                    // Facility ids are parsed with new Guid, which throws FormatException on text
                    // that is not a GUID.
                    BackUpBlobs = new ObservableCollection<BackUpBlob>(_allBlobs.Where(f => f.FacilityGuid == new Guid(ParentVM.SelectedFacility.FacilityId)));
                    
                }
            }
        }


        private void UpdateDownload(UploadProgress progress)
        {
            // For example, 3 of 10 shows the counter and 10 of 10 hides it; the text values update
            // in either case.
            if (progress.CurrentUpload < progress.TotalUploads)
            {
                CounterVisibility = Visibility.Visible;
                showimageMsg = true;
            }

            else
            {
                CounterVisibility = Visibility.Hidden;
            }

            TotalImages = progress.TotalUploads.ToString();
            CurrentImage = progress.CurrentUpload.ToString();
        }

        /// <summary>
        /// Runs on the worker's thread. A failure in the service call is logged and shown in a
        /// message box instead of passing on to RunWorkerCompleted.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _newBackup = IxvadorService.SaveBackUp(SessionValues.Token, new Guid(ParentVM.SelectedFacility.FacilityId),
                                                     ParentVM.SelectedFacility.DatabasePath);
            }
            catch (Exception ex)
            {
                string message = "ERROR backing up images: " + ex.Message + ex.GetInnerException();

                LogHelper.AddLog(message);

                MessageBox.Show(message);

            }

            // Runs after both success and failure.
            ParentVM.ResetReminderTimer();
        }


        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so the
        /// list and counter can be updated directly.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GetBackups();

            MessageBox.Show(showimageMsg ? "Image backup complete" : "Backup complete");
            CounterVisibility = Visibility.Hidden;
        }


        private bool DownloadCommand_CanExecute(string uri)
        {
            return true;
        }

        private void DownloadCommand_Execute(string uri)
        {
            // The blob is fetched before the dialog opens, so it is downloaded even if the user
            // cancels.
            byte[] blob = IxvadorService.GetBlob(SessionValues.Token, uri, new Guid(ParentVM.SelectedFacility.FacilityId)).Result.BackUp;

            // The default name is the facility name with spaces turned into underscores plus BAK;
            // for example, "Main Street" gives "Main_StreetBAK".
            var sfd = new SaveFileDialog
            {
                FileName = ParentVM.SelectedFacility.FacilityName.Replace(' ', '_') + "BAK",
                DefaultExt = ".text",
                Filter = "Access Database (.mdb)|*.mdb"
            };

            bool? result = sfd.ShowDialog();
            if (result == true)
            {
                // Create truncates an existing file, so no old trailing bytes remain after the blob.
                using (Stream file = System.IO.File.Create(sfd.FileName))
                {
                    file.Write(blob, 0, blob.Length);
                }
            }
        }



        private void BackUpCommand_Execute()
        {
            try
            {
                // If the ping fails, nothing happens and no message is shown.
                bool pingResult = OAuth.Ping();

                if (pingResult)
                {
                    if (_worker == null)
                    {
                        _worker = new BackgroundWorker();
                        _worker.DoWork += worker_DoWork;
                        _worker.RunWorkerCompleted += worker_RunWorkerCompleted;

                    }

                    // A click while a backup is already running is ignored, so SaveBackUp calls
                    // never overlap.
                    if (_worker.IsBusy != true)
                    {

                        _worker.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex)
            {

                LogHelper.AddLog(ex.Message);


                MessageBox.Show(ex.Message);
            }

        }

        private static void CopyStream(Stream source, Stream target)
        {
            const int bufSize = 0x1000;
            byte[] buf = new byte[bufSize];
            int bytesRead = 0;
            // Copies in 4096-byte chunks until Read returns 0 at the end of the stream; the last
            // chunk may be shorter, so only bytesRead bytes are written.
            while ((bytesRead = source.Read(buf, 0, bufSize)) > 0)
                target.Write(buf, 0, bytesRead);
        }

        /// <summary>
        /// Returns false if no facility is selected.
        /// </summary>
        private bool BackUpCommand_CanExecute()
        {
            // DatabasePath must also be set, since worker_DoWork passes it to SaveBackUp.
            return ParentVM.SelectedFacility != null && ParentVM.SelectedFacility.DatabasePath != null;
        }

        #endregion
    }

}
