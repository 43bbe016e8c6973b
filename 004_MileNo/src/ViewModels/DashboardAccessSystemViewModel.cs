/*
 * Dashboard entry for one access system. It holds the system's doors, the available connection
 * sets and the chosen set, and it exposes commands that open the send-data modal. Refresh status,
 * latch and release all call SendDataViewModel.ShowSendDataModal with SetDoorStatus as the
 * callback, so door-status messages from the device update LatchStatus on the matching door. The
 * chosen connection set is matched by name at construction and passed to every modal call.
 * RefreshConnectionSets reloads the set list into the existing collection.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.CommandWpf;
using MileNo.ViewModels.Tabs;
using GarveVik.Services.Interfaces;

namespace MileNo.ViewModels
{
    public class DashboardAccessSystemViewModel : ViewModelBaseOverride 
    {
        private FacilityViewModel _parentFacility;
        private AccessSystemViewModel _accessSystem;

        public DashboardAccessSystemViewModel(FacilityViewModel facility, IEnumerable<ConnectSetViewModel> connectionSets,
            string selectedConnectSetName, AccessSystemViewModel systemViewModel, IEnumerable<DashboardDoorViewModel> doors)
        {
            DoNotSendViewModelPropertyChanged = true;
            _parentFacility = facility;
            _accessSystem = systemViewModel;
            RefreshStatusCommand = new RelayCommand(RefreshStatusCommand_Execute, RefreshStatusCommand_CanExecute);
            RefreshConnectionSetsCommand = new RelayCommand(RefreshConnectionSets);
            LatchDoorCommand = new RelayCommand<int>(LatchDoorCommand_Execute, LatchDoorCommand_CanExecute);
            ReleaseLatchCommand = new RelayCommand<int>(ReleaseLatchCommand_Execute, ReleaseLatchCommand_CanExecute);
            Doors = new ObservableCollection<DashboardDoorViewModel>(doors);
            AccessSystemName = systemViewModel.AccessSystemName;
            Unitkey = systemViewModel.Unitkey;
            ConnectionSets = new ObservableCollection<ConnectSetViewModel>(connectionSets);
            // FirstOrDefault leaves SelectedConnectionSet null when no name matches; if several
            // sets share the name, the first one wins.
            SelectedConnectionSet = ConnectionSets.FirstOrDefault(c => c.ConnectSetName == selectedConnectSetName);
        }

        public RelayCommand RefreshStatusCommand { get { return _refreshStatusCommand; } set { if (_refreshStatusCommand == value) { return; } _refreshStatusCommand = value; RaisePropertyChanged("RefreshStatusCommand"); } } private RelayCommand _refreshStatusCommand;

        public void RefreshStatusCommand_Execute()
        {
            // There is no connection-set check here; a null SelectedConnectionSet is passed on as
            // it is.
            SendDataViewModel.ShowSendDataModal(SetDoorStatus, _parentFacility,
                _accessSystem, SelectedConnectionSet);
        }

        public bool RefreshStatusCommand_CanExecute()
        {
            return true;
        }

        public RelayCommand<int> LatchDoorCommand { get { return _latchDoorCommand; } set { if (_latchDoorCommand == value) { return; } _latchDoorCommand = value; RaisePropertyChanged("LatchDoorCommand"); } } private RelayCommand<int> _latchDoorCommand;

        public void LatchDoorCommand_Execute(int doorId)
        {
            // Latch passes true and false as the latch and release flags, and release passes false
            // and true; doorId is passed as the door number.
            SendDataViewModel.ShowSendDataModal(SetDoorStatus, true, false, doorId, false,
                _parentFacility, _accessSystem, SelectedConnectionSet);
        }

        public bool LatchDoorCommand_CanExecute(int doorId)
        {
            return true;
        }

        public RelayCommand<int> ReleaseLatchCommand { get { return _releaseLatchCommand; } set { if (_releaseLatchCommand == value) { return; } _releaseLatchCommand = value; RaisePropertyChanged("ReleaseLatchCommand"); } } private RelayCommand<int> _releaseLatchCommand;

        public void ReleaseLatchCommand_Execute(int doorId)
        {
            SendDataViewModel.ShowSendDataModal(SetDoorStatus, false, true, doorId, false,
                _parentFacility, _accessSystem, SelectedConnectionSet);
        }

        public bool ReleaseLatchCommand_CanExecute(int doorId)
        {
            return true;
        }

        public RelayCommand RefreshConnectionSetsCommand { get { return _refreshConnectionManagerCommand; } set { if (_refreshConnectionManagerCommand == value) { return; } _refreshConnectionManagerCommand = value; RaisePropertyChanged("RefreshConnectionSetsCommand"); } } private RelayCommand _refreshConnectionManagerCommand;

        /// <summary>
        /// Loads into the existing collection instead of replacing it, so bindings keep the same
        /// instance. Load errors are shown in a message box instead of being thrown to the command.
        /// </summary>
        public void RefreshConnectionSets()
        {
            try {
                ConnectSetViewModel.LoadCollection(ConnectionSets);
            }
            catch (Exception ex) {
                System.Windows.MessageBox.Show("ERROR: " + ex.Message);
            }
        }

        public ObservableCollection<ConnectSetViewModel> ConnectionSets
        {
            get { return _connectionSets; }
            // Replacing the collection also raises SelectedConnectionSet, so anything bound to it
            // reads the selection again against the new list.
            set { if (_connectionSets == value) { return; } _connectionSets = value; RaisePropertyChanged("ConnectionSets"); RaisePropertyChanged("SelectedConnectionSet"); }
        }
        private ObservableCollection<ConnectSetViewModel> _connectionSets;

        public ConnectSetViewModel SelectedConnectionSet
        {
            get { return _selectedConnectSet; }
            set { if (_selectedConnectSet == value) { return; } _selectedConnectSet = value; RaisePropertyChanged("SelectedConnectionSet"); }
        }
        private ConnectSetViewModel _selectedConnectSet;

        /// <summary>
        /// Door numbers are 1-based: door 1 updates Doors[0]. A number of 0, or one above
        /// Doors.Count, throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetDoorStatus(string status, int door)
        {
            Doors[door - 1].LatchStatus = status;
        }

        public ObservableCollection<DashboardDoorViewModel> Doors
        {
            get { return _doors; }
            set { if (_doors == value) { return; } _doors = value; RaisePropertyChanged("Doors"); }
        }
        private ObservableCollection<DashboardDoorViewModel> _doors;
        
        public string AccessSystemName { get { return _accessSystemName; } set { if (string.Equals(_accessSystemName, value, StringComparison.Ordinal)) { return; } _accessSystemName = value; RaisePropertyChanged("AccessSystemName"); } } private string _accessSystemName;
        public string Unitkey { get { return _unitKey; } set { if (string.Equals(_unitKey, value, StringComparison.Ordinal)) { return; } _unitKey = value; RaisePropertyChanged("Unitkey"); } } private string _unitKey;
    }
}
