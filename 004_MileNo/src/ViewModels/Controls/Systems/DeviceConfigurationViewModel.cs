/*
 * Describes one accessory device slot of a unit for binding: its id, type, antipassback type,
 * modification marker and whether it is active for the current door. FriendlyName and IsEditable
 * are computed from other properties, so the setters of DeviceId, DeviceType and Door1MainOveride
 * also raise the names of the values they feed. Clone gives a per-door copy, and
 * GetAccessoryModule turns the settings back into the model object.
 */
using System;
using GarveVik.Enums;
using RalviTo.Model;

namespace MileNo.ViewModels.Controls.Systems
{
	public class DeviceConfigurationViewModel : ViewModelBaseOverride, ICloneable
	{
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

		public int? DeviceId
		{
			get { return _deviceId; }
			set
			{
				if (Equals(_deviceId, value)) return;
				_deviceId = value;
				RaisePropertyChanged("FriendlyName");
				RaisePropertyChanged("DeviceId");
			}
		}

		private int? _deviceId;

		public int? Modified
		{
			get { return _modified; }
			set
			{
				if (Equals(_modified, value)) return;
				_modified = value;
				RaisePropertyChanged("Modified");
			}
		}

		private int? _modified;

		public DeviceConnector DeviceConnector
		{
			get { return _deviceConnector; }
			set
			{
				if (_deviceConnector == value) return;
				_deviceConnector = value;
				RaisePropertyChanged("DeviceConnector");
			}
		}

		private DeviceConnector _deviceConnector;

		public DeviceType DeviceType
		{
			get { return _deviceType; }
			set
			{
				if (_deviceType == value) return;
				_deviceType = value;
				RaisePropertyChanged("IsEditable");
				RaisePropertyChanged("FriendlyName");
				RaisePropertyChanged("DeviceType");
			}
		}

		private DeviceType _deviceType;

		private AntipassbackType _antipassbackType;
		public AntipassbackType AntipassbackType
		{
			get
			{
				return _antipassbackType;
			}
			set
			{
				if (_antipassbackType == value)
				{
					return;
				}
				_antipassbackType = value;
				RaisePropertyChanged("AntipassbackType");
			}
		}

		public bool ActiveForDoor
		{
			get { return _activeForDoor; }
			set
			{
				if (_activeForDoor == value) return;
				_activeForDoor = value;
				RaisePropertyChanged("ActiveForDoor");
			}
		}

		private bool _activeForDoor;

		public bool IsEditable
		{
			// False for an RF receiver or when the device is forced on as Door 1's main device;
			// this is why both DeviceType and Door1MainOveride raise IsEditable.
			get { return DeviceType != DeviceType.RfReceiver && !Door1MainOveride; }
		}

		public bool Door1MainOveride
		{
			get { return _door1MainOveride; }
			set
			{
				if (_door1MainOveride == value) return;
				_door1MainOveride = value;

				RaisePropertyChanged("IsEditable");

				RaisePropertyChanged("Door1MainOveride");
			}
		}

		private bool _door1MainOveride;

		public string FriendlyName
		{
			get
			{
				if (DeviceType == DeviceType.RfReceiver)
				{
					return "RF Receiver";
				}
				if (DeviceType == DeviceType.CardReader)
				{
					// Ids 1 and 3 map to J1; any other id, null included, maps to J2, so a card
					// reader with id 2 reads "Card Reader J2".
					if (DeviceId == 1 || DeviceId == 3)
					{
						return "Card Reader J1";
					}
					return "Card Reader J2";
				}
				// Any other type shows its enum member name; a value with no named member gives
				// null.
				return Enum.GetName(typeof(DeviceType), DeviceType);
			}
		}

		public object Clone()
		{
			// Shallow copy: the fields go into a new instance, so LoadDevices can set
			// ActiveForDoor and Door1MainOveride on the copy without touching the caller's
			// instance.
			return MemberwiseClone();
		}

		public AccessoryModule GetAccessoryModule()
		{
			// ModuleId takes DeviceId and AntiPassBackType takes the enum's integer value;
			// ActiveForDoor and Door1MainOveride are not carried over.
			var module = new AccessoryModule
			{
				UnitKey = UnitKey,
				ModuleId = DeviceId,
				ModuleType = Helpers.DeviceHelpers.GetDeviceTypeAsString(DeviceType),
				AntiPassBackType = (int)AntipassbackType,
				Modified = Modified
			};

			return module;
		}
	}
}
