/*
 * Edits one door of a unit: its name, access and auto-unlock schedules, which of four relays it
 * drives and which accessory devices it uses. LoadAccessDurations and LoadDevices fill the
 * schedule pickers and a per-door copy of the device list with a filtered view for display, and
 * setting RelayGroup unpacks its relay bit string into the four flags. GetUnitDoor and
 * GetRelaysSelectedAsString pack the edits back into model form. Each instance also reloads its
 * devices on every DeviceListChangedMessage until UnregisterDeviceListChanged is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GarveVik.Enums;
using MileNo.Messages;
using RalviTo.Model;

namespace MileNo.ViewModels.Controls.Systems
{
	public class DoorConfigurationControlViewModel : ViewModelBaseOverride
	{
		public DoorConfigurationControlViewModel()
		{
			// ActiveTime starts as an empty duration; AutoUnlockDuration and the two timing
			// pickers start null, the pickers being created by LoadAccessDurations.
			ActiveTime = new AccessDurationViewModel();
			//register a handler to refresh the device list when it changes
			Messenger.Default.Register<DeviceListChangedMessage>(this, DeviceListChanged);
		}

		public void UnregisterDeviceListChanged()
		{
			// Stops the device reloads registered in the constructor.
			Messenger.Default.Unregister<DeviceListChangedMessage>(this, DeviceListChanged);
		}

		public string UnitKey
		{
			get { return _unitKey; }
			set
			{
				if (string.Equals(_unitKey, value, StringComparison.Ordinal)) return;
				_unitKey = value;
				RaisePropertyChanged("UnitKey");
			}
		}

		private string _unitKey;

		public int? DoorId
		{
			get { return _doorId; }
			set
			{
				if (Equals(_doorId, value)) return;
				_doorId = value;
				RaisePropertyChanged("DoorId");
			}
		}

		private int? _doorId;

		public string Modified
		{
			get { return _modified; }
			set
			{
				if (string.Equals(_modified, value, StringComparison.Ordinal)) return;
				_modified = value;
				RaisePropertyChanged("Modified");
			}
		}

		private string _modified;

		public string DoorName
		{
			get { return _doorName; }
			set
			{
				if (string.Equals(_doorName, value, StringComparison.Ordinal)) return;
				_doorName = value;
				RaisePropertyChanged("DoorName");
			}
		}

		private string _doorName;

		public AccessDurationViewModel ActiveTime
		{
			get { return _activeTime; }
			set
			{
				if (_activeTime == value) return;
				_activeTime = value;
				RaisePropertyChanged("ActiveTime");
			}
		}

		private AccessDurationViewModel _activeTime;

		public AccessDurationsControlViewModel DoorAccessTiming
		{
			get { return _doorAccessTiming; }
			set
			{
				if (_doorAccessTiming == value) return;
				_doorAccessTiming = value;
				RaisePropertyChanged("DoorAccessTiming");
			}
		}

		private AccessDurationsControlViewModel _doorAccessTiming;

		public AccessDurationViewModel AutoUnlockDuration
		{
			get { return _autoUnlockDuration; }
			set
			{
				if (_autoUnlockDuration == value) return;
				_autoUnlockDuration = value;
				RaisePropertyChanged("AutoUnlockDuration");
			}
		}

		private AccessDurationViewModel _autoUnlockDuration;

		public AccessDurationsControlViewModel AutoUnlockAccessTiming
		{
			get { return _autoUnlockAccessTiming; }
			set
			{
				if (_autoUnlockAccessTiming == value) return;
				_autoUnlockAccessTiming = value;
				RaisePropertyChanged("AutoUnlockAccessTiming");
			}
		}

		private AccessDurationsControlViewModel _autoUnlockAccessTiming;

		public UnitRelayGroup RelayGroup
		{
			get { return _relayGroup; }
			set
			{
				if (_relayGroup == value) return;
				_relayGroup = value;
				RaisePropertyChanged("RelayGroup");
				// Runs after the notification; a null or blank RelaysSelected leaves the four
				// relay flags as they were.
				InitRelayAssociations();
			}
		}

		private UnitRelayGroup _relayGroup;


		public bool Relay1Active
		{
			get { return _relay1Active; }
			set
			{
				if (_relay1Active == value) return;
				_relay1Active = value;
				RaisePropertyChanged("Relay1Active");
			}
		}

		private bool _relay1Active;

		public bool Relay2Active
		{
			get { return _relay2Active; }
			set
			{
				if (_relay2Active == value) return;
				_relay2Active = value;
				RaisePropertyChanged("Relay2Active");
			}
		}

		private bool _relay2Active;

		public bool Relay3Active
		{
			get { return _relay3Active; }
			set
			{
				if (_relay3Active == value) return;
				_relay3Active = value;
				RaisePropertyChanged("Relay3Active");
			}
		}

		private bool _relay3Active;

		public bool Relay4Active
		{
			get { return _relay4Active; }
			set
			{
				if (_relay4Active == value) return;
				_relay4Active = value;
				RaisePropertyChanged("Relay4Active");
			}
		}

		private bool _relay4Active;

		public List<int> SelectedDeviceIds
		{
			get { return _selectedDeviceIds; }
			set
			{
				if (_selectedDeviceIds == value) return;
				_selectedDeviceIds = value;
				RaisePropertyChanged("SelectedDeviceIds");
			}
		}

		private List<int> _selectedDeviceIds;

		/// <summary>
		/// Gets the view model object that is a filtered collection of devices relevent to the current door (i.e. exlcuded RFRF for CDR1,2 and any RFs out of range)
		/// </summary>
		public ICollectionView FilteredDevices
		{
			get { return _filteredDevices; }
			set
			{
				if (_filteredDevices == value) return;
				_filteredDevices = value;
				RaisePropertyChanged("FilteredDevices");
			}
		}

		private ICollectionView _filteredDevices;

		/// <summary>
		/// Pass in the list of device configurations as retreived from the server
		/// </summary>
		public ObservableCollection<DeviceConfigurationViewModel> Devices
		{
			get { return _devices; }
			private set
			{
				if (_devices == value) return;
				_devices = value;
				RaisePropertyChanged("Devices");
			}
		}

		private ObservableCollection<DeviceConfigurationViewModel> _devices;

		public void LoadAccessDurations(IEnumerable<AccessDurationViewModel> durations)
		{
			// Created on the first call only; later calls reload the existing pickers.
			if (DoorAccessTiming == null) DoorAccessTiming = new AccessDurationsControlViewModel();
			if (AutoUnlockAccessTiming == null) AutoUnlockAccessTiming = new AccessDurationsControlViewModel();

			//First pass the durations that are not system defined to the auto unlock combo
			AutoUnlockAccessTiming.LoadDurations(durations.Where(d => !d.SystemDefined));
			RaisePropertyChanged("AutoUnlockAccessTiming");

			//Then pass the full house if durations to the door access timing combo (i.e. everything, system schedules and custom ixvador schedules)
			DoorAccessTiming.LoadDurations(durations);
			RaisePropertyChanged("DoorAccessTiming");
		}

		public void LoadDevices(ObservableCollection<DeviceConfigurationViewModel> devices)
		{
			//Update the device ids to always reference Door 1 if Door 1 is selected and device ids does not contain the reference to door1
			if (DoorId == 1 && !SelectedDeviceIds.Contains(0))
			{
				SelectedDeviceIds.Add(0);
			}
			//Any other door never references device 0
			else if (DoorId != 1)
			{
				SelectedDeviceIds.Remove(0);
			}

			// A fresh collection of clones on every call, so flags set here belong to this door
			// only and the caller's list is left unchanged.
			Devices = new ObservableCollection<DeviceConfigurationViewModel>();
			foreach (var device in devices)
			{
				var cloned = (DeviceConfigurationViewModel)device.Clone();

				// RF receivers and devices with no id keep whatever ActiveForDoor and
				// Door1MainOveride they were cloned with.
				if (cloned.DeviceId != null && cloned.DeviceType != DeviceType.RfReceiver)
				{
					cloned.ActiveForDoor = SelectedDeviceIds.Contains(cloned.DeviceId.Value);
					// Marks device 0 on door 1 as forced, which makes it read-only through
					// IsEditable.
					cloned.Door1MainOveride = (device.DeviceId == 0 && DoorId == 1);
				}
				Devices.Add(cloned);
			}

			// The default view of the new collection is used for display and filtered by
			// FilterDevice.
			FilteredDevices = CollectionViewSource.GetDefaultView(Devices);
			FilteredDevices.Filter += FilterDevice;
		}

		public string GetRelaysSelectedAsString()
		{
			// Relay 1 is the high bit and relay 4 the low bit: with relays 1 and 3 active the
			// value is 8|2 = 10, written "1010", and relay 4 alone gives 1, padded to "0001".
			byte value = 0;
			if (Relay1Active)
			{
				value |= 8;
			}
			if (Relay2Active)
			{
				value |= 4;
			}
			if (Relay3Active)
			{
				value |= 2;
			}
			if (Relay4Active)
			{
				value |= 1;
			}
			string valueAsString = Convert.ToString(value, 2).PadLeft(4, '0');
			return valueAsString;
		}

		public UnitDoor GetUnitDoor()
		{
			int autoUnlockId = -1;
			if (AutoUnlockAccessTiming.SelectedAccessDuration != null && AutoUnlockAccessTiming.SelectedAccessDuration.ScheduleName != "<none>")
			{
				autoUnlockId = Convert.ToInt32(AutoUnlockAccessTiming.SelectedAccessDuration.ScheduleId);
			}

			// DoorAccessTiming must have a selected duration here, unlike the auto-unlock picker.
			// AccModuleNames joins the ids of active devices that are not NoDevice, e.g. "0,1,3";
			// it reads Devices rather than the filtered view, so a hidden device still counts if
			// its ActiveForDoor is true.
			var door = new UnitDoor
			{
				UnitKey = UnitKey,
				DoorId = DoorId,
				DoorName = DoorName,
				Modified = Modified,
				UnlockScheduleId = autoUnlockId,
				ScheduleId = Convert.ToInt32(DoorAccessTiming.SelectedAccessDuration.ScheduleId),
				AccModuleNames = string.Join(",", Devices.Where(x => x.DeviceType != DeviceType.NoDevice &&  x.ActiveForDoor).Select(x => x.DeviceId.ToString()).ToArray())
			};

			// RelayGroupId keeps the model's default when there is no group or the group has no
			// id.
			if (RelayGroup != null && RelayGroup.RelayGroupId != null)
			{
				door.RelayGroupId = RelayGroup.RelayGroupId.Value;
			}
			return door;
		}

		private void InitRelayAssociations()
		{
			if (RelayGroup == null || string.IsNullOrEmpty(RelayGroup.RelaysSelected) || RelayGroup.RelaysSelected.Trim().Length == 0)
			{
				return;
			}

			// Inverse of GetRelaysSelectedAsString: "1010" parses to 10, setting relays 1 and 3
			// and clearing 2 and 4. Convert.ToInt32 with base 2 throws FormatException for
			// characters other than 0 and 1.
			int asInt = Convert.ToInt32(RelayGroup.RelaysSelected, 2);

			Relay1Active = (asInt & 8) > 0;
			Relay2Active = (asInt & 4) > 0;
			Relay3Active = (asInt & 2) > 0;
			Relay4Active = (asInt & 1) > 0;
		}

		private bool FilterDevice(object o)
		{
			var d = o as DeviceConfigurationViewModel;

			if (d == null)
			{
				return false;
			}

			//Only RF receivers in position 2 or 4 belong in the list for a door
			if (d.DeviceType == DeviceType.RfReceiver && d.DeviceId != 2 && d.DeviceId != 4)
			{
				return false;
			}

			// Empty slots are hidden too; everything else, card readers included, stays visible.
			if (d.DeviceType == DeviceType.NoDevice)
			{
				return false;
			}

			return true;
		}

		private void DeviceListChanged(DeviceListChangedMessage message)
		{
			// Reloads from the message's list, replacing Devices and FilteredDevices and applying
			// the device 0 rule to SelectedDeviceIds again.
			LoadDevices(message.Devices);
		}
	}
}
