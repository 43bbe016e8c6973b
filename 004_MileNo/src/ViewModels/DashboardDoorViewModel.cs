using System;
using GalaSoft.MvvmLight.CommandWpf;
using MileNoCom;
using MileNoCom.Models;
using RalviTo.Model;

namespace MileNo.ViewModels
{
    /// <summary>
    /// Dashboard tile for a single door, seeded from a UnitDoor; unitDoor must not be null.
    /// </summary>
    public class DashboardDoorViewModel : ViewModelBaseOverride
    {
        #region Constructor
        public DashboardDoorViewModel(UnitDoor unitDoor)
        {
            UnitKey = unitDoor.UnitKey;
            DoorId = unitDoor.DoorId;
            DoorName = unitDoor.DoorName;
            RID = unitDoor.RID;
            // The latch command is created once here; its handler does nothing, so invoking it has
            // no effect.
            LatchDoorCommand = new RelayCommand(LatchDoorCommand_Execute);
        }

        #endregion

        #region Private Properties
        private string _latchStatus;
        private RelayCommand _latchDoorCommand;
        #endregion

        #region Public Property
        #region LatchDoorCommand

        public void LatchDoorCommand_Execute()
        {
        }

        public RelayCommand LatchDoorCommand
        {
            get { return _latchDoorCommand; }
            set
            {
                if (_latchDoorCommand == value) return;
                _latchDoorCommand = value;
                RaisePropertyChanged("LatchDoorCommand");
            }
        }
        #endregion

        #region UnitKey

        private string unitKey;
        /// <summary>
        /// Sets and gets the UnitKey property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string UnitKey
        {
            get { return unitKey; }
            set
            {
                if (string.Equals(unitKey, value, StringComparison.Ordinal)) return;
                unitKey = value;
                RaisePropertyChanged("UnitKey");
            }
        }
        #endregion

        #region DoorId

        private int? doorId;
        /// <summary>
        /// Sets and gets the DoorId property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public int? DoorId
        {
            get { return doorId; }
            set
            {
                if (doorId == value) return;
                doorId = value;
                RaisePropertyChanged("DoorId");
            }
        }
        #endregion

        #region DoorName

        private string doorName;
        /// <summary>
        /// Sets and gets the DoorName property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string DoorName
        {
            get { return doorName; }
            set
            {
                if (string.Equals(doorName, value, StringComparison.Ordinal)) return;
                doorName = value;
                RaisePropertyChanged("DoorName");
            }
        }
        #endregion

        #region RID

        private int? rID;
        /// <summary>
        /// Sets and gets the RID property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public int? RID
        {
            get { return rID; }
            set
            {
                if (rID == value) return;
                rID = value;
                RaisePropertyChanged("RID");
            }
        }
        #endregion

        #region LatchStatus

        public string LatchStatus
        {
            // A null or empty status shows as "Unknown", while the stored value stays empty so
            // setting "Unknown" explicitly counts as a change.
            get { return string.IsNullOrEmpty(_latchStatus) ? "Unknown" : _latchStatus; }
            set
            {
                if (string.Equals(_latchStatus, value, StringComparison.Ordinal)) return;
                _latchStatus = value;
                RaisePropertyChanged("LatchStatus");
            }
        }
        #endregion

        #region IsChecked

        private bool isChecked;
        /// <summary>
        /// Sets and gets the IsChecked property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }
        #endregion
        #endregion
    }
}
