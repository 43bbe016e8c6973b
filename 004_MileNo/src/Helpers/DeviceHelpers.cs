using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GarveVik.Enums;
using MileNo.ViewModels.Controls.Systems;

namespace MileNo.Helpers
{
    /// <summary>
    /// A unit has one connector-less entry (MainKeypad, id 0) and two connectors with two device ids each:
    /// 1 and 2 on Connector1, 3 and 4 on Connector2.
    /// </summary>
    public static class DeviceHelpers
    {
        /// <summary>
        /// Gets the Device Slots from the Collection of DeviceConfigurationViewModels.
        /// </summary>
        /// <param name="devices">The full list of DeviceConfigurationViewModels.</param>
        /// <param name="unitKey">The SiteKey</param>
        /// <returns></returns>
        public static DeviceSlotsControlViewModel GetDeviceSlotsFromDeviceList(this IEnumerable<DeviceConfigurationViewModel> devices, string unitKey)
        {
            // Only the first device on each connector decides that connector's slot type; a
            // connector with no device reads as None.
            var device1 = devices.FirstOrDefault(x => x.DeviceConnector == DeviceConnector.Connector1);
            var device2 = devices.FirstOrDefault(x => x.DeviceConnector == DeviceConnector.Connector2);

            var slot1 = GetCardSlotTypeFromDevice(device1);
            var slot2 = GetCardSlotTypeFromDevice(device2);

            var slots = new DeviceSlotsControlViewModel(slot1, slot2)
            {
                UnitKey = unitKey
            };

            return slots;
        }

        /// <summary>
        /// Takes the provided collection of 2 devices and configures it against DeviceSlots. 
        /// If a Device is blank, then it will Add the default.
        /// </summary>
        /// <param name="slotConfig">The DeviceSlots</param>
        /// <param name="devices">The unfixBD Collection of 2 DeviceConfigurationViewModels</param>
        public static ObservableCollection<DeviceConfigurationViewModel> ConfigureDeviceListToMatchDeviceSlot(this ObservableCollection<DeviceConfigurationViewModel> devices, DeviceSlotsControlViewModel slotConfig)
        {
            var fixedDevices = new ObservableCollection<DeviceConfigurationViewModel>();
            // Slot types are re-derived from the stored devices so they can be compared with the
            // requested slotConfig.
            var deviceHardwareConfig = devices.GetDeviceSlotsFromDeviceList(slotConfig.UnitKey);

            // The MainKeypad entry always comes first in the result, and only the first one found is kept;
            // if there is none, a blank one with id 0 is created.
            var wiegand = devices.FirstOrDefault(x => x.DeviceConnector == DeviceConnector.MainKeypad);
            if (wiegand != null)
            {
                fixedDevices.Add(wiegand);
            }
            else
            {
                fixedDevices.Add(new DeviceConfigurationViewModel()
                {
                    UnitKey = slotConfig.UnitKey,
                    DeviceId = 0,
                    DeviceConnector = DeviceConnector.MainKeypad,
                });
            }
            // When the slot type is unchanged, every stored Connector1 device is kept as it is,
            // however many there are; otherwise they are replaced by two defaults.
            if (deviceHardwareConfig.Connector1DeviceType == slotConfig.Connector1DeviceType)
            {   //if The hardware config detector type for connector 1 is equal to the stored devices, then add them into the fixedDevices.
                var devs = devices.Where(x => x.DeviceConnector == DeviceConnector.Connector1);
                foreach (var dev in devs)
                {
                    fixedDevices.Add(dev);
                }
            }
            else
            {   //if they are not equal then configure them against the DeviceSlots type
                // Ids 1 and 2 match what GetConnectorFromDeviceId maps to Connector1.
                fixedDevices.Add(GetDefaultDeviceConfiguration(1, DeviceConnector.Connector1, slotConfig.Connector1DeviceType, slotConfig.UnitKey));
                fixedDevices.Add(GetDefaultDeviceConfiguration(2, DeviceConnector.Connector1, slotConfig.Connector1DeviceType, slotConfig.UnitKey));
            }

            // Same rule for Connector2; the result order is MainKeypad entry, Connector1 devices, then
            // Connector2 devices.
            if (deviceHardwareConfig.Connector2DeviceType == slotConfig.Connector2DeviceType)
            {   //if The hardware config detector type for connector 2 is equal to the stored devices, then add them into the fixedDevices.
                var devs = devices.Where(x => x.DeviceConnector == DeviceConnector.Connector2);
                foreach (var dev in devs)
                {
                    fixedDevices.Add(dev);
                }
            }
            else
            {   //if they are not equal then configure them against the DeviceSlots type
                // Ids 3 and 4 match what GetConnectorFromDeviceId maps to Connector2.
                fixedDevices.Add(GetDefaultDeviceConfiguration(3, DeviceConnector.Connector2, slotConfig.Connector2DeviceType, slotConfig.UnitKey));
                fixedDevices.Add(GetDefaultDeviceConfiguration(4, DeviceConnector.Connector2, slotConfig.Connector2DeviceType, slotConfig.UnitKey));
            }

            return fixedDevices;
        }

        /// <summary>
        /// Gets a Default Device Configuration 
        /// </summary>
        /// <param name="id">The Device Connection ID</param>
        /// <param name="connector"></param>
        /// <param name="slotType"></param>
        /// <param name="unitKey"></param>
        /// <returns></returns>
        public static DeviceConfigurationViewModel GetDefaultDeviceConfiguration(int id, DeviceConnector connector, CardSlotDeviceType slotType, string unitKey)
        {
            // The cast maps by numeric value, not by member name.
            var dt = (DeviceType)slotType;
            // Only an RF receiver starts active for the door, and antipassback always starts as
            // Disabled.
            var config = new DeviceConfigurationViewModel()
            {
                UnitKey = unitKey,
                DeviceId = id,
                DeviceConnector = connector,
                DeviceType = dt,
                AntipassbackType = AntipassbackType.Disabled,
                ActiveForDoor = dt == DeviceType.RfReceiver,
            };
            return config;
        }
        /// <summary>
        /// Casts the DeviceType to a CardSlotDEviceType.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private static CardSlotDeviceType GetCardSlotTypeFromDevice(DeviceConfigurationViewModel device)
        {
            if (device != null)
            {
                // Keypad and any other type read as None, because a slot can hold only an RF
                // receiver or a Wiegand device.
                switch (device.DeviceType)
                {
                    case DeviceType.RfReceiver:
                        return CardSlotDeviceType.RfReceiver;
                    case DeviceType.CardReader:
                        return CardSlotDeviceType.CardReader;
                    default:
                        break;
                }
            }

            return CardSlotDeviceType.None;
        }

        /// <summary>
        /// Converts a DeviceType to a readable string.
        /// </summary>
        /// <param name="deviceType">The DeviceType</param>
        /// <returns></returns>
        public static string GetDeviceTypeAsString(DeviceType deviceType)
        {
            // These texts must stay identical to the ones GetDeviceTypeFromString parses, or a
            // round trip ends in NoDevice.
            switch (deviceType)
            {
                case DeviceType.Keypad:
                    return "Keypad";
                case DeviceType.RfReceiver:
                    return "RF Receiver";
                case DeviceType.CardReader:
                    return "Wiegand Device";
                default:
                    return "No Device";
            }
        }

        /// <summary>
        /// Converts a string to a DeviceType.
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public static DeviceType GetDeviceTypeFromString(string deviceType)
        {
            // Matching is exact and case-sensitive; any other text, including null, gives
            // NoDevice.
            switch (deviceType)
            {
                case "Keypad":
                    return DeviceType.Keypad;
                case "Wiegand Device":
                    return DeviceType.CardReader;
                case "RF Receiver":
                    return DeviceType.RfReceiver;
                default:
                    return DeviceType.NoDevice;
            }
        }

        /// <summary>
        /// Gets the DeviceConnector from the DeviceId.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public static DeviceConnector GetConnectorFromDeviceId(int? deviceID)
        {
            // Null or ids outside 0 to 4 give NotSet, which is distinct from MainKeypad for id 0.
            switch (deviceID)
            {
                case 0:
                    return DeviceConnector.MainKeypad;
                case 1:
                case 2:
                    return DeviceConnector.Connector1;
                case 3:
                case 4:
                    return DeviceConnector.Connector2;
                default:
                    return DeviceConnector.NotSet;
            }
        }
    }
}
