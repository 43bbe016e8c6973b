/*
 * Reads and writes an access-control unit's configuration for the system, relay, door, device,
 * antipassback, unit-type and unit-message screens. Each method opens short-lived repositories on
 * the inherited _connectionString and maps stored rows to and from view models.
 * GetDeviceConfigurationViewModels builds the device list that GetDoorsControlViewModel filters
 * per door, and that same collection is passed to SaveDeviceData and SaveAntipassbackData. Several
 * Save methods skip rows that have no id. Repositories are created and disposed inside each call,
 * so this class keeps no state of its own between calls.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GarveVik.Enums;
using GarveVik.Helpers;
using MileNo.Helpers;
using MileNo.Messages;
using MileNo.ViewModels;
using MileNo.ViewModels.Controls;
using MileNo.ViewModels.Controls.Systems;
using MileNo.ViewModels.Dialogs;
using MileNoCom;
using RalviTo.Enums;
using RalviTo.LocalData.Access;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;

namespace MileNo.Providers
{
    /// <summary>
    /// Every public method opens the repositories it needs and disposes them before returning, so
    /// no repository or connection outlives a single call.
    /// </summary>
    public class AccessSystemProvider : BaseFacilityDataProvider
    {
        /// <summary>
        /// Creates the default access system.
        /// </summary>
        public string CreateDefaultAccessSystem(string name, string unitType)
        {
            using (var repo = new AccessSystemRepository(_connectionString))
            {
                return repo.CreateNewEmptyAccessSystem(name, unitType);
            }
        }

        /// <summary>
        /// Deletes the access system.
        /// </summary>
        public void DeleteAccessSystem(string unitKey)
        {
            using (var repo = new AccessSystemRepository(_connectionString))
            {
                repo.DeleteAccessSystem(unitKey);
            }
        }

        /// <summary>
        /// Gets the system control view model.
        /// </summary>
        public SystemControlViewModel GetSystemControlViewModel(string unitKey, IEnumerable<UnitTypeViewModel> unitTypes)
        {
            // Four repositories are opened together because the view model combines the unit row,
            // its settings, its firmware and the full connect-set list.
            using (var unitSettingsRepo = new UnitSettingsRepository(_connectionString))
            using (var firmwareRepo = new FirmwareRepository(_connectionString))
            using (var connectSetRepo = new ConnectSetRepository(_connectionString))
            using (var unitRepo = new UnitRepository(_connectionString))
            {
                var unit = unitRepo.GetUnit(unitKey);
                var unitSettings = unitSettingsRepo.GetUnitSettings(unitKey);

                // These values default to empty when the settings or firmware row is missing, so
                // GetFromModel receives empty strings rather than nulls.
                string unitType = string.Empty;
                string connectSet = string.Empty;
                if (unitSettings != null)
                {
                    // UnitType is stored encoded and is decoded only when non-empty.
                    // SaveSystemData writes it back with Base64Encode, so the two calls must stay
                    // paired.
                    if (!string.IsNullOrEmpty(unitSettings.UnitType))
                        unitType = unitSettings.UnitType.Base64Decode();

                    connectSet = unitSettings.ConnectSet;
                }

                var unitFirmware = firmwareRepo.GetUnitFirmware(unitKey);

                string firmwareVersion = string.Empty;

                if (unitFirmware != null)
                {
                    firmwareVersion = unitFirmware.CurrentVersion;
                }

                // Every connect set is mapped, not only this unit's, so the screen can offer them
                // all. The unit's own choice travels separately as the connectSet name.
                var connectSets = connectSetRepo.GetConnectSets().Select(ViewModels.ConnectSetViewModel.Map);
                var viewModel = SystemControlViewModel.GetFromModel(connectSets, connectSet, unit, unitTypes, unitType, firmwareVersion);
                return viewModel;
            }
        }

        /// <summary>
        /// Writes the unit row and then its settings from the view model. A duplicate unit name is
        /// reported through the MVVM Light Messenger as AccessSystemSaveError rather than thrown.
        /// </summary>
        public void SaveSystemData(SystemControlViewModel data)
        {
            using (var connectSetRepo = new ConnectSetRepository(_connectionString))
            using (var unitSettingsRepo = new UnitSettingsRepository(_connectionString))
            using (var unitRepo = new UnitRepository(_connectionString))
            {
                var unit = data.GetUnit();

                // Don't do anything if this is a new facility
                if (string.IsNullOrEmpty(data.UnitKey))
                {
                    return;
                }
                else
                {
                    // The name check runs before UpdateUnit, so a rejected name leaves both the
                    // unit row and its settings unwritten.
                    if (unitRepo.UnitNameExists(unit.UnitName, unit.UnitKey))
                    {
                        Messenger.Default.Send(new AccessSystemSaveError("Unit name must be unique"));
                        return;
                    }

                    unitRepo.UpdateUnit(unit);

                    var unitSettings = unitSettingsRepo.GetUnitSettings(data.UnitKey);
                    // The selected unit type's Description is what gets stored, encoded to match
                    // the decode in GetSystemControlViewModel.
                    unitSettings.UnitType = data.SelectedUnitType.Description.Base64Encode();

                    // With no connection set chosen, the stored set name is cleared to empty.
                    if (data.SelectedConnectionSet == null)
                    {
                        unitSettings.ConnectSet = string.Empty;
                    }
                    else
                    {
                        unitSettings.ConnectSet = data.SelectedConnectionSet.ConnectSetName;

                        // A selected set with a null or zero RID is not stored yet, so it is
                        // inserted first. Its new RID is copied back onto the view model, so a
                        // later save of the same view model does not insert it again.
                        if (data.SelectedConnectionSet.RID == null || data.SelectedConnectionSet.RID.Value == 0)
                        {
                            var newConnectSet = connectSetRepo.InsertNew(data.SelectedConnectionSet.ToModel());
                            data.SelectedConnectionSet.RID = newConnectSet.RID;
                        }
                    }

                    // Settings are written last, after any new connect set exists. They refer to
                    // the set by name, not by RID.
                    unitSettingsRepo.UpdateUnitSettings(unitSettings);
                }
            }
        }

        /// <summary>
        /// Loads every relay and keeps those whose UnitKey matches. Exactly four matches fill
        /// Relay1 to Relay4 in the order the repository returned them; any other count, including
        /// zero or five, returns an empty RelayControlViewModel.
        /// </summary>
        public RelayControlViewModel GetRelayControlViewModel(string unitKey)
        {
            var vm = new RelayControlViewModel();
            using (var relayRepo = new RelayRepository(_connectionString))
            {
                var relayDefaults = relayRepo.GetRelays();
                var relayVms = relayDefaults.Where(r => r.UnitKey == unitKey).Select(RelayConfiguration.GetFromModel).ToList();

                // there should only be 4 relays
                if (relayVms.Count() == 4)
                {
                    vm = new RelayControlViewModel
                    {
                        Relay1 = relayVms[0],
                        Relay2 = relayVms[1],
                        Relay3 = relayVms[2],
                        Relay4 = relayVms[3]
                    };
                }
            }

            return vm;
        }

        /// <summary>
        /// Reads all four relay properties, then flags and saves them one at a time. SaveRelay
        /// opens its own RelayRepository per relay, and a relay without a RelayId is not written.
        /// </summary>
        public void SaveRelayData(RelayControlViewModel data, string unitKey)
        {
            SetRelayModifiedFlag(data.Relay1);
            SaveRelay(data.Relay1.GetUnitRelay());

            SetRelayModifiedFlag(data.Relay2);
            SaveRelay(data.Relay2.GetUnitRelay());

            SetRelayModifiedFlag(data.Relay3);
            SaveRelay(data.Relay3.GetUnitRelay());

            SetRelayModifiedFlag(data.Relay4);
            SaveRelay(data.Relay4.GetUnitRelay());
        }

        /// <summary>
        /// A Modified value of "0" becomes "2" before saving, and any other value is kept.
        /// SaveDoorData and SaveDeviceData apply the same rule to doors and devices.
        /// </summary>
        private static void SetRelayModifiedFlag(RelayConfiguration relay)
        {
            if (relay.Modified == "0")
            {
                relay.Modified = "2";
            }
        }

        /// <summary>
        /// Builds door view models from the stored doors, resolving each door's schedule ids
        /// against this unit's schedules and its relay group against this unit's groups. It then
        /// gives each door the device list it may use.
        /// </summary>
        public DoorsControlViewModel GetDoorsControlViewModel(string unitKey, ObservableCollection<DeviceConfigurationViewModel> devices)
        {
            var vm = new DoorsControlViewModel()
            {
                UnitKey = unitKey
            };

            List<DoorConfigurationControlViewModel> doors;
            DoorConfigurationControlViewModel dvm;

            using (var scheduleRepo = new ScheduleRepository(_connectionString))
            using (var relayGroupRepo = new RelayGroupRepository(_connectionString))
            using (var doorRepo = new DoorRepository(_connectionString))
            {
                var schedules = scheduleRepo.GetSchedules().Where(s => s.UnitKey == unitKey).Select(AccessDurationViewModel.Map).ToList();
                var relayGroups = relayGroupRepo.GetRelayGroups().Where(g => g.UnitKey == unitKey);
                var noneDuration = new AccessDurationViewModel() { ScheduleId = "-1", ScheduleName = "<none>" };

                doors = doorRepo.GetDoors(unitKey).Select(d =>
                {
                    // Ids are compared as strings, so the door's numeric id is turned into text
                    // first. For example, UnlockScheduleId 5 matches a schedule whose ScheduleId
                    // is "5".
                    var unlockDuration = schedules.FirstOrDefault(s => s.ScheduleId == d.UnlockScheduleId.ToString());
                    if (unlockDuration == null)
                        unlockDuration = noneDuration;

                    // RelayGroup is left null when no group of this unit has the door's
                    // RelayGroupId.
                    var doorVm = new DoorConfigurationControlViewModel()
                    {
                        DoorName = d.DoorName,
                        RelayGroup = relayGroups.FirstOrDefault(x => x.RelayGroupId == d.RelayGroupId),
                        ActiveTime = schedules.FirstOrDefault(s => s.ScheduleId == d.ScheduleId.ToString()) ?? noneDuration,
                        AutoUnlockDuration = unlockDuration,
                        SelectedDeviceIds = d.AccModuleNames.GetIntegerListFromCsv(),
                        UnitKey = unitKey,
                        DoorId = d.DoorId,
                        Modified = d.Modified
                    };

                    doorVm.LoadAccessDurations(schedules);
                    doorVm.AutoUnlockAccessTiming.AccessDurations.Add(noneDuration);
                    doorVm.AutoUnlockAccessTiming.SelectedAccessDuration = doorVm.AutoUnlockDuration;
                    doorVm.DoorAccessTiming.SelectedAccessDuration = doorVm.ActiveTime;

                    return doorVm;
                }).ToList();

                // With no stored doors, four doors named "Door 1" to "Door 4" are added with no
                // DoorId; SaveDoorData later skips them.
                if (doors.Any())
                {
                    foreach (var door in doors)
                    {
                        dvm = door;
                        vm.Doors.Add(dvm);
                    }
                }
                else
                {
                    vm.Doors.Add(new DoorConfigurationControlViewModel() { DoorName = "Door 1", UnitKey = unitKey });
                    vm.Doors.Add(new DoorConfigurationControlViewModel() { DoorName = "Door 2", UnitKey = unitKey });
                    vm.Doors.Add(new DoorConfigurationControlViewModel() { DoorName = "Door 3", UnitKey = unitKey });
                    vm.Doors.Add(new DoorConfigurationControlViewModel() { DoorName = "Door 4", UnitKey = unitKey });
                }
            }

            // Filter the devices available per door
            foreach (var door in vm.Doors)
            {
                dvm = door;
                if (dvm.DoorId != 1) // skip repeater access door
                {
                    // Every door other than DoorId 1 gets its own copied list without DeviceId 0.
                    // The fallback doors have a null DoorId, which compares unequal to 1, so they
                    // get the filtered list too.
                    var d = devices.Where(device => device.DeviceId != 0).ToList();
                    dvm.LoadDevices(new ObservableCollection<DeviceConfigurationViewModel>(d));
                }
                else
                {
                    // Door 1 receives the caller's collection itself, not a copy.
                    dvm.LoadDevices(devices);
                }
            }

            // The first door is selected. Doors is never empty here, because the fallback adds
            // four when nothing is stored.
            vm.SelectedDoor = vm.Doors.FirstOrDefault();

            return vm;
        }

        /// <summary>
        /// For each stored door, saves its chosen durations, its relay group and its door row. One
        /// AccessDurationModalViewModel is reused for every duration save by swapping its
        /// AccessDuration.
        /// </summary>
        public void SaveDoorData(DoorsControlViewModel data)
        {
            using (var relayGroupRepo = new RelayGroupRepository(_connectionString))
            using (var doorRepo = new DoorRepository(_connectionString))
            {
                var durationModal = new AccessDurationModalViewModel();
                foreach (DoorConfigurationControlViewModel door in data.Doors)
                {
                    // The placeholder doors of a unit with none stored have no id and no timings,
                    // so nothing of them is saved.
                    if (!door.DoorId.HasValue)
                        continue;

                    // A duration is saved through the modal only when its RID is non-empty.
                    if (!string.IsNullOrEmpty(door.DoorAccessTiming.SelectedAccessDuration.RID))
                    {
                        durationModal.AccessDuration = door.DoorAccessTiming.SelectedAccessDuration;
                        durationModal.Save();
                    }

                    if (!string.IsNullOrEmpty(door.AutoUnlockAccessTiming.SelectedAccessDuration.RID))
                    {
                        durationModal.AccessDuration = door.AutoUnlockAccessTiming.SelectedAccessDuration;
                        durationModal.Save();
                    }

                    // The relay group is rebuilt from the door rather than loaded. RelaysSelected
                    // comes from the door's selected relays as a string, and the group is written
                    // only when the door has a RelayGroupId.
                    var relayGroup = new UnitRelayGroup()
                    {
                        UnitKey = data.UnitKey,
                        RelayGroupId = door.RelayGroup?.RelayGroupId,
                        RelaysSelected = door.GetRelaysSelectedAsString()
                    };


                    if (relayGroup.RelayGroupId.HasValue)
                    {
                        relayGroupRepo.UpdateRelayGroup(relayGroup);
                    }

                    // The same "0" to "2" Modified rule as SetRelayModifiedFlag.
                    if (door.Modified == "0")
                    {
                        door.Modified = "2";
                    }

                    // The door row is written even when its relay group was not.
                    doorRepo.UpdateDoor(door.GetUnitDoor());
                }
            }
        }

        /// <summary>
        /// Turns each accessory module of the unit into one device view model. Connector and type
        /// are derived by DeviceHelpers from the module id and type string.
        /// </summary>
        public ObservableCollection<DeviceConfigurationViewModel> GetDeviceConfigurationViewModels(string unitKey)
        {
            var vms = new ObservableCollection<DeviceConfigurationViewModel>();

            using (var accessoryModuleRepo = new AccessoryModuleRepository(_connectionString))
            {
                var modules = accessoryModuleRepo.GetAccessoryModules(unitKey);

                DeviceConfigurationViewModel dvm;
                foreach (var module in modules)
                {
                    dvm = new DeviceConfigurationViewModel()
                    {
                        UnitKey = unitKey,
                        DeviceId = module.ModuleId,
                        DeviceConnector = DeviceHelpers.GetConnectorFromDeviceId(module.ModuleId),
                        DeviceType = DeviceHelpers.GetDeviceTypeFromString(module.ModuleType),
                        AntipassbackType = GetAntipassbackTypeFromModule(module),
                        Modified = module.Modified
                    };

                    // Only RF receivers start marked as active for the door; other types keep the
                    // view model's default.
                    if (dvm.DeviceType == DeviceType.RfReceiver)
                    {
                        dvm.ActiveForDoor = true;
                    }

                    vms.Add(dvm);
                }
            }

            return vms;
        }

        public void SaveDeviceData(ObservableCollection<DeviceConfigurationViewModel> devices, string unitKey)
        {
            using (var accessoryModuleRepo = new AccessoryModuleRepository(_connectionString))
            {
                // only readers should store antipassback
                var readers = devices.Where(x => x.DeviceType == DeviceType.RfReceiver).ToList();
                // Readers with id 2 or 4 take the antipassback type of reader 1 or 3, so each pair
                // is stored with one shared setting. If reader 1 is TrueEntrance and reader 2 is
                // Timed, reader 2 is saved as TrueEntrance; if reader 1 is absent, reader 2 keeps
                // its own type.
                foreach (var reader in readers)
                {
                    if (reader.DeviceId == 2 || reader.DeviceId == 4)
                    {
                        var otherReader = readers.FirstOrDefault(d => d.DeviceId == reader.DeviceId - 1);
                        if (otherReader != null)
                        {
                            reader.AntipassbackType = otherReader.AntipassbackType;
                        }
                    }
                }

                foreach (var device in devices)
                {
                    // Modified is an int? here, so the "0" and "2" texts go through
                    // DataRowHelper.ToValueOrDefault before the comparison and the assignment.
                    if (device.Modified == DataRowHelper.ToValueOrDefault<int?>("0"))
                    {
                        device.Modified = DataRowHelper.ToValueOrDefault<int?>("2");
                    }

                    var module = device.GetAccessoryModule();
                    // Devices whose module has no ModuleId are not written.
                    if (module.ModuleId.HasValue)
                    {
                        accessoryModuleRepo.UpdateAccessoryModule(module);
                    }
                }
            }
        }

        /// <summary>
        /// TimedDurationInMinutes is set only when a settings row exists and its interval parses as
        /// a non-negative whole number. For example, "15" gives 15, while "-5", "abc" or a missing
        /// row leave the view model's default.
        /// </summary>
        public AntipassbackControlViewModel GetAntipassbackControlViewModel(string unitKey)
        {
            var vm = new AntipassbackControlViewModel()
            {
                UnitKey = unitKey
            };
            using (var unitSettingsRepo = new UnitSettingsRepository(_connectionString))
            {
                var settings = unitSettingsRepo.GetUnitSettings(unitKey);
                uint interval = 0;
                if (settings != null)
                {
                    if (uint.TryParse(settings.AntiPassbackInterval, out interval))
                    {
                        vm.TimedDurationInMinutes = interval;
                    }
                }
            }

            return vm;
        }

        /// <summary>
        /// Both antipassback fields live in the unit settings row. The flag string is derived from
        /// the devices passed in, and the interval is stored as text, which
        /// GetAntipassbackControlViewModel reads back with uint.TryParse.
        /// </summary>
        public void SaveAntipassbackData(AntipassbackControlViewModel data, ObservableCollection<DeviceConfigurationViewModel> devices)
        {
            using (var unitSettingsRepo = new UnitSettingsRepository(_connectionString))
            {
                var settings = unitSettingsRepo.GetUnitSettings(data.UnitKey);

                settings.AntiPassback = GetAntiPassbackSettingsStringFromDevices(devices);
                settings.AntiPassbackInterval = data.TimedDurationInMinutes.ToString();
                unitSettingsRepo.UpdateUnitSettings(settings);
            }
        }

        private void SaveRelay(UnitRelay relay)
        {
            using (var relayRepo = new RelayRepository(_connectionString))
            {
                if (relay.RelayId.HasValue)
                {
                    relayRepo.UpdateRelay(relay);
                }
            }
        }

        private AntipassbackType GetAntipassbackTypeFromModule(AccessoryModule module)
        {
            // The stored number is cast straight to the enum. A number with no named member still
            // converts without error and is carried as that number.
            return (AntipassbackType)module.AntiPassBackType;
        }

        private string GetAntiPassbackSettingsStringFromDevices(ObservableCollection<DeviceConfigurationViewModel> devices)
        {
            // Every device passed in is checked here, not only readers.
            var global = devices.Any(x => x.AntipassbackType == AntipassbackType.TrueEntrance || x.AntipassbackType == AntipassbackType.TrueExit);
            var timed = devices.Any(x => x.AntipassbackType == AntipassbackType.Timed);

            // Two-digit flag string: the first digit is 1 when any device is TrueEntrance or TrueExit, the
            // second is 1 when any device is Timed. A TrueEntrance reader with a Timed reader gives
            // "11"; no antipassback on any device gives "00".
            var antipassbackTypeString = string.Format("{0}{1}", global ? 1 : 0, timed ? 1 : 0);
            return antipassbackTypeString;
        }

        #region Unit Type Stuff

        public IEnumerable<UnitTypeViewModel> GetUnitTypes()
        {
            using (var unitTypeRepo = new UnitTypeRepository(_connectionString))
            {
                // ToList materialises the view models before the repository is disposed, so the
                // caller can enumerate them afterwards.
                return unitTypeRepo.GetUnitTypes().Select(ut => ut.ToViewModel()).ToList();
            }
        }

        public UnitTypeViewModel GetUnitType(string unitKey)
        {
            using (var unitTypeRepo = new UnitTypeRepository(_connectionString))
            {
                // Returns null when the repository finds no unit type for the key.
                var unitType = unitTypeRepo.GetUnitType(unitKey);
                if (unitType == null)
                {
                    return null;
                }

                return unitType.ToViewModel();
            }
        }

        #endregion Unit Type Stuff

        #region Unit Message Stuff

        /// <summary>
        /// Gets the default unit message.
        /// </summary>
        public string GetDefaultUnitMessage(MessageTypes messageType)
        {
            using (var unitMessageRepo = new UnitMessageRepository(_connectionString))
            {
                return unitMessageRepo.GetDefaultMessage(messageType);
            }
        }

        /// <summary>
        /// Gets the unit messages.
        /// </summary>
        public IEnumerable<UnitMessage> GetUnitMessages(int? unitKey, MessageTypes? messageType)
        {
            using (var unitMessageRepo = new UnitMessageRepository(_connectionString))
            {
                // Null unitKey or messageType values are handed to the repository unchanged.
                return unitMessageRepo.GetUnitMessages(unitKey, messageType);
            }
        }

        /// <summary>
        /// Saves the unit message.
        /// </summary>
        public void SaveUnitMessage(LcdModificationViewModel vm)
        {
            // Nothing is saved when no unit is selected.
            if (vm.SelectedUnitKey.HasValue)
            {
                using (var unitMessageRepo = new UnitMessageRepository(_connectionString))
                using (var sendProg = new SendProgStepsManager(_connectionString, vm.SelectedUnitKey.Value))
                {
                    // Only enabled rows are kept, then joined with "|". Rows "Hello", a disabled
                    // row and "World" give "Hello|World", so disabled rows leave no empty field.
                    string[] unitMessageRows = vm.Rows.Where(r => !r.IsDisabled).Select(t => t.Text).ToArray();
                    string unitMessageData = string.Join("|", unitMessageRows);
                    // The message is stored first, and program steps are then generated from the
                    // same joined text while both repositories are still open.
                    unitMessageRepo.SaveUnitMessage(vm.SelectedUnitKey.Value, vm.SelectedMessageType, unitMessageData, vm.UseDefault);

                    // save the program steps
                    sendProg.GenerateUnitMessageProgramSteps(vm.SelectedMessageType, unitMessageData);
                }
            }
        }

        #endregion Unit Message Stuff
    }
}
