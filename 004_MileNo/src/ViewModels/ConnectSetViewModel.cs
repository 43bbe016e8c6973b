using System;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.Messages;
using RalviTo.Model;
using MileNoCom;

namespace MileNo.ViewModels
{
    /// <summary>
    /// View model for one modem connection profile as loaded from the unit data or the device link.
    /// </summary>
    public class ConnectSetViewModel : ViewModelBaseOverride
    {
        public ConnectSetViewModel()
        {
            // Notifications to the view model layer stay off for the lifetime of this instance;
            // nothing here turns them back on.
            DoNotSendViewModelPropertyChanged = true;

        }

        private string connectSetDisplay;
        /// <summary>
        /// Sets and gets the ConnectSetDisplay property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string ConnectSetDisplay
        {
            get { return connectSetDisplay; }
            set
            {
                if (string.Equals(connectSetDisplay, value, StringComparison.Ordinal)) return;
                connectSetDisplay = value;
                RaisePropertyChanged("ConnectSetDisplay");
            }
        }

        private string connectSetName;
        /// <summary>
        /// Sets and gets the ConnectSetName property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string ConnectSetName
        {
            get { return connectSetName; }
            set
            {
                if (string.Equals(connectSetName, value, StringComparison.Ordinal)) return;
                connectSetName = value;
                RaisePropertyChanged("ConnectSetName");
            }
        }

        private short? connectType;
        /// <summary>
        /// Sets and gets the ConnectType property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public short? ConnectType
        {
            get { return connectType; }
            set
            {
                if (connectType == value) return;
                connectType = value;
                RaisePropertyChanged("ConnectType");
            }
        }

        private short? portNumber;
        /// <summary>
        /// Sets and gets the PortNumber property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public short? PortNumber
        {
            get { return portNumber; }
            set
            {
                if (portNumber == value) return;
                portNumber = value;
                RaisePropertyChanged("PortNumber");
            }
        }

        private string modemModelName;
        /// <summary>
        /// Sets and gets the ModemModelName property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string ModemModelName
        {
            get { return modemModelName; }
            set
            {
                if (string.Equals(modemModelName, value, StringComparison.Ordinal)) return;
                modemModelName = value;
                RaisePropertyChanged("ModemModelName");
            }
        }

        private int? modemSpeed;
        /// <summary>
        /// Sets and gets the ModemSpeed property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public int? ModemSpeed
        {
            get { return modemSpeed; }
            set
            {
                if (modemSpeed == value) return;
                modemSpeed = value;
                RaisePropertyChanged("ModemSpeed");
            }
        }

        private string modemInit;
        /// <summary>
        /// Sets and gets the ModemInit property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string ModemInit
        {
            get { return modemInit; }
            set
            {
                if (string.Equals(modemInit, value, StringComparison.Ordinal)) return;
                modemInit = value;
                RaisePropertyChanged("ModemInit");
            }
        }

        private string modemPostInit;
        /// <summary>
        /// Sets and gets the ModemPostInit property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string ModemPostInit
        {
            get { return modemPostInit; }
            set
            {
                if (string.Equals(modemPostInit, value, StringComparison.Ordinal)) return;
                modemPostInit = value;
                RaisePropertyChanged("ModemPostInit");
            }
        }

        private short? modemSpeakerVolume;
        /// <summary>
        /// Sets and gets the ModemSpeakerVolume property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public short? ModemSpeakerVolume
        {
            get { return modemSpeakerVolume; }
            set
            {
                if (modemSpeakerVolume == value) return;
                modemSpeakerVolume = value;
                RaisePropertyChanged("ModemSpeakerVolume");
            }
        }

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

        private DateTime lastModifiedDate;
        /// <summary>
        /// Sets and gets the LastModifiedDate property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public DateTime LastModifiedDate
        {
            get { return lastModifiedDate; }
            set
            {
                if (DateTime.Equals(lastModifiedDate, value)) return;
                lastModifiedDate = value;
                RaisePropertyChanged("LastModifiedDate");
            }
        }

        private string connectSetType;
        /// <summary>
        /// Sets and gets the ConnectSetType property.  
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string ConnectSetType
        {
            get { return connectSetType; }
            set
            {
                if (string.Equals(connectSetType, value, StringComparison.Ordinal)) return;
                connectSetType = value;
                RaisePropertyChanged("ConnectSetType");
            }
        }

        /// <summary>
        /// Display text and name both come from ConnectSet, so they start equal; member must not be
        /// null.
        /// </summary>
        public static ConnectSetViewModel Map(UnitConnectSet member)
        {
            return new ConnectSetViewModel
                       {
                           ConnectSetDisplay = member.ConnectSet,
                           ConnectSetName = member.ConnectSet,
                           ConnectType = member.ConnectType,
                           PortNumber = member.PortNumber,
                           ModemModelName = member.ModemModelName,
                           ModemSpeed = member.ModemSpeed,
                           ModemInit = member.ModemInit,
                           ModemPostInit = member.ModemPostInit,
                           ModemSpeakerVolume = member.ModemSpeakerVolume,
                           RID = member.RID,
                           LastModifiedDate = member.LastModifiedDate,
                           ConnectSetType = member.ConnectSetType
                       };
        }

        /// <summary>
        /// Merges the device link's connection sets into the given collection, skipping any whose
        /// name is already present, so repeated loads add no duplicates and keep existing entries.
        /// </summary>
        public static void LoadCollection(ObservableCollection<ConnectSetViewModel> connectionSets)
        {
            try
            {
                // The loading overlay is shown for the duration and hidden in the finally block
                // even if the connection manager throws; the exception still propagates.
                Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Show, false));
                using (var cm = new ConnectionManager())
                {
                    var connections = cm.GetConnectionSets();
                    foreach (var connectSet in connections)
                    {
                        // Matching is by exact name, so entries differing only in case are both
                        // kept.
                        if (!connectionSets.Any(c => c.ConnectSetName == connectSet.Name))
                        {
                            connectionSets.Add(connectSet.ToViewModel());
                        }

                    }
                }
            }
            finally
            {
                Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide, false));
            }
        }
    }
}
