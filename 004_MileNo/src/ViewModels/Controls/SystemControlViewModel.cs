/*
 * Backs the editor for one access-control unit: passcode, location, phone, unit key, capacity,
 * firmware and the chosen connection set and unit type. GetFromModel builds an instance from a
 * stored Unit plus the lists to choose from. GetUnit maps the editable unit fields back into a new
 * Unit. A non-empty UnitKey marks an existing system. Together with the session's Installer role
 * and the main window's selected facility, it decides whether the editor is enabled. Changing
 * UnitKey re-raises both of these derived properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight;
using System.Windows;
using CommonServiceLocator;
using MileNo.Enums;
using RalviTo.Model;
using System.IO.Packaging;
using RalviTo.Utilities;

namespace MileNo.ViewModels.Controls
{
    public class SystemControlViewModel : BaseViewModel
    {
        public bool IsEnabled
        {
            get {
                // The main window view model and session values come from the service locator on
                // every read, so IsEnabled reflects whatever they hold at the moment a binding
                // asks.
                var mainView = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                var ss = ServiceLocator.Current.GetInstance<MileNo.SessionValues>();

                // The caller needs the Installer role, and then either a saved unit or a selected
                // facility with a real access system. A facility whose selected system is named
                // "[no access systems]" does not count.
                return ss.Roles.Any(r => r == Roles.Installer) && (ExistingSystem || (mainView.SelectedFacility != null && mainView.SelectedFacility.SelectedAccessSystem != null && mainView.SelectedFacility.SelectedAccessSystem.AccessSystemName != "[no access systems]"));
            }
        }

        public SystemControlViewModel()
        {
            RefreshConnectionSetsCommand = new RelayCommand(RefreshConnectionSets_Execute);
        }

        private string _passcode;
        public string Passcode
        {
            get { return _passcode; }
            set
            {
                if (string.Equals(_passcode, value, StringComparison.Ordinal)) return;
                _passcode = value;
                RaisePropertyChanged("Passcode");
            }
        }

        private string _location;
        public string Location
        {
            get { return _location; }
            set
            {
                if (string.Equals(_location, value, StringComparison.Ordinal)) return;
                _location = value;
                RaisePropertyChanged("Location");
            }
        }

        private string _phoneNumber;
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal)) return;
                _phoneNumber = value;
                RaisePropertyChanged("PhoneNumber");
            }
        }

        private string _unitKey;
        public string UnitKey
        {
            get { return _unitKey; }
            set
            {
                if (string.Equals(_unitKey, value, StringComparison.Ordinal)) return;
                _unitKey = value;
                // ExistingSystem and IsEnabled both depend on UnitKey but have no setters of their
                // own, so their notifications are raised here.
                RaisePropertyChanged("ExistingSystem");
                RaisePropertyChanged("IsEnabled");
                RaisePropertyChanged("UnitKey");
            }
        }

        public bool ExistingSystem {
            get
            {
                // An empty string counts the same as null, so clearing the key makes the system
                // count as new.
                return !String.IsNullOrEmpty(UnitKey);
            }
        }

        private ObservableCollection<ConnectSetViewModel> _connectionSets;
        public ObservableCollection<ConnectSetViewModel> ConnectionSets
        {
            get { return _connectionSets; }
            set
            {
                if (_connectionSets == value) return;
                _connectionSets = value;
                RaisePropertyChanged("ConnectionSets");
                // Replacing the collection may leave the old selection outside it, so the view is
                // told to reread SelectedConnectionSet too.
                RaisePropertyChanged("SelectedConnectionSet");
            }
        }

        private ConnectSetViewModel _selectedConnectSet;
        public ConnectSetViewModel SelectedConnectionSet
        {
            get { return _selectedConnectSet; }
            set
            {
                if (_selectedConnectSet == value) return;
                _selectedConnectSet = value;
                RaisePropertyChanged("SelectedConnectionSet");
            }
        }

        private ObservableCollection<UnitTypeViewModel> _unitTypes;
        public ObservableCollection<UnitTypeViewModel> UnitTypes
        {
            get { return _unitTypes; }
            set
            {
                if (_unitTypes == value) return;
                _unitTypes = value;
                RaisePropertyChanged("UnitTypes");
            }
        }

        private UnitTypeViewModel _selectedUnitType;
        public UnitTypeViewModel SelectedUnitType
        {
            get { return _selectedUnitType; }
            set
            {
                if (_selectedUnitType == value) return;
                _selectedUnitType = value;
                RaisePropertyChanged("SelectedUnitType");

                // Capacity follows the unit type's Total. Clearing the selection to null leaves
                // the last Capacity in place.
                if (_selectedUnitType != null)
                    Capacity = _selectedUnitType.Total;
            }
        }

        private string _capacity;
        public string Capacity
        {
            get { return _capacity; }
            set
            {
                if (string.Equals(_capacity, value, StringComparison.Ordinal)) return;
                _capacity = value;
                RaisePropertyChanged("Capacity");
            }
        }

        private string _firmware;
        public string Firmware
        {
            get { return _firmware; }
            set
            {
                if (string.Equals(_firmware, value, StringComparison.Ordinal)) return;
                _firmware = value;
                RaisePropertyChanged("Firmware");
            }
        }

        private RelayCommand _refreshConnectionSetsCommand;
        public RelayCommand RefreshConnectionSetsCommand
        {
            get
            {
                return _refreshConnectionSetsCommand;
            }
            set
            {
                if (_refreshConnectionSetsCommand == value) return;
                _refreshConnectionSetsCommand = value;
                RaisePropertyChanged("RefreshConnectionSetsCommand");
            }
        }

        private int _rid;
        public int RID
        {
            get { return _rid; }
            set
            {
                if (_rid == value) return;
                _rid = value;
                RaisePropertyChanged("RID");
            }
        }

        /// <summary>
        /// Only the key, location, passcode, phone and RID go into the Unit. Connection set, unit
        /// type, capacity and firmware are not part of it.
        /// </summary>
        public Unit GetUnit()
        {
            var unit = new Unit
            {
                UnitKey = UnitKey,
                UnitName = Location,
                UnitPassword = Passcode,
                PhoneNumber = PhoneNumber,
                RID = RID
            };

            return unit;
        }

        public static SystemControlViewModel GetFromModel(IEnumerable<ConnectSetViewModel> connectSets, string selectedConnectSetName, Unit model, IEnumerable<UnitTypeViewModel> unitTypes, string unitType, string firmwareVersion)
        {
            // Matching is by exact Description and ConnectSetName. When no match is found the
            // selection is null and Capacity starts empty.
            var selectedUnitType = unitTypes.FirstOrDefault(t => t.Description == unitType);
            var connectionSets = new ObservableCollection<ConnectSetViewModel>(connectSets);
            // The selected set is looked up in the new collection, so the selection is the same
            // object that sits in ConnectionSets.
            var selectedConnectSet = connectionSets.FirstOrDefault(c => c.ConnectSetName == selectedConnectSetName);

            // The initializer runs in the order written. Capacity is set first, then
            // SelectedUnitType sets it again to the same Total. ConnectionSets is assigned before
            // SelectedConnectionSet.
            var ret = new SystemControlViewModel
            {
                UnitKey = model.UnitKey,
                Location = model.UnitName,
                PhoneNumber = model.PhoneNumber,
                Passcode = model.UnitPassword,
                Capacity = selectedUnitType == null ? string.Empty : selectedUnitType.Total,
                Firmware = firmwareVersion,
                UnitTypes = new ObservableCollection<UnitTypeViewModel>(unitTypes),
                SelectedUnitType = selectedUnitType,
                ConnectionSets = connectionSets,
                SelectedConnectionSet = selectedConnectSet,
                RID = model.RID
            };

            return ret;
        }

        public void RefreshConnectionSets_Execute()
        {
            try
            {
                // The existing collection instance is handed to LoadCollection, so the binding
                // stays on the same ObservableCollection.
                ConnectSetViewModel.LoadCollection(ConnectionSets);
            }
            catch (Exception ex)
            {
                // Errors are reported to the user in a message box and not rethrown, so the
                // command never fails to its caller.
                MessageBox.Show("ERROR: " + ex.Message);
            }
        }
    }
}
