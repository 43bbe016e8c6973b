/*
 * Runs one access system through AccessSystemProvider along the Systems tab path. It creates a
 * default unit, then changes its location and connection set, one relay time, a device slot and
 * antipassback. Its first door and relay group are changed through the repositories. Everything is
 * read back and the unit is deleted. A second unit that tries to take the first one's location
 * checks that a duplicate name saves nothing. Repositories stand in wherever the provider path
 * needs WPF view models.
 */
using System.Linq;
using GarveVik.Enums;
using MileNo.Helpers;
using MileNo.Providers;
using MileNoCom.Models;
using RalviTo.Enums;
using RalviTo.LocalData.Access;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using Xunit;

namespace MileNo.Tests
{
    /// <summary>
    /// Systems tab: add, load, save and delete an access system through AccessSystemProvider, as
    /// SystemsViewModel.InitData and Save_Execute call it.
    /// </summary>
    public class AccessSystemJobTests
    {
        [Fact]
        public void AccessSystem_AddSaveSettingsRelaysDevicesAntipassbackDoors_ThenDelete()
        {
            JobSession.Start();
            var path = TestDatabases.NewFacilityDatabase();
            var connection = DatabaseHelper.JetConnectionString(path);
            var provider = new AccessSystemProvider { DatabasePath = path };
            var unitKey = provider.CreateDefaultAccessSystem("Lobby", "RUwyMDAw");

            var system = provider.GetSystemControlViewModel(unitKey, provider.GetUnitTypes());
            system.Location = "Side door";
            // ToViewModel turns the connection set model into the view model the system data
            // expects. It is read back as ConnectSetName "Direct".
            system.SelectedConnectionSet = new ConnectionSet { Name = "Direct", ConnectType = "1", PortNumber = "3", Speed = "9600" }.ToViewModel();
            provider.SaveSystemData(system);
            var relays = provider.GetRelayControlViewModel(unitKey);
            // Only Relay2 is changed. On reading back, Relay1 keeps the default 10 and Relay2
            // shows Modified "2".
            relays.Relay2.ActivationTime = 25;
            provider.SaveRelayData(relays, unitKey);
            var devices = provider.GetDeviceConfigurationViewModels(unitKey);
            // A slot change (SystemsViewModel.DeviceSetupChanged) refits the device list to the slots.
            var slots = devices.GetDeviceSlotsFromDeviceList(unitKey);
            slots.Connector1DeviceType = CardSlotDeviceType.RfReceiver;
            // ConfigureDeviceListToMatchDeviceSlot returns the refitted list, and that list must
            // replace devices before device 1 is set.
            devices = devices.ConfigureDeviceListToMatchDeviceSlot(slots);
            devices[1].AntipassbackType = AntipassbackType.TrueEntrance;
            provider.SaveDeviceData(devices, unitKey);
            var antipassback = provider.GetAntipassbackControlViewModel(unitKey);
            antipassback.TimedDurationInMinutes = 7;
            // SaveAntipassbackData is given the saved device list along with the settings. The
            // settings are then read back as AntiPassback "10" and interval "7".
            provider.SaveAntipassbackData(antipassback, devices);
            // Doors stop at the UI (DoorConfigurationControlViewModel needs WPF): the repositories SaveDoorData calls.
            var door = new DoorRepository(connection).GetDoors(unitKey).First();
            door.DoorName = "Main";
            door.AccModuleNames = "0,1";
            new DoorRepository(connection).UpdateDoor(door);
            new RelayGroupRepository(connection).UpdateRelayGroup(new RalviTo.Model.UnitRelayGroup { UnitKey = unitKey, RelayGroupId = door.RelayGroupId, RelaysSelected = "1001" });

            system = provider.GetSystemControlViewModel(unitKey, provider.GetUnitTypes());
            Assert.Equal(("Side door", "Direct", "EL2000"), (system.Location, system.SelectedConnectionSet.ConnectSetName, system.SelectedUnitType.Description));
            relays = provider.GetRelayControlViewModel(unitKey);
            Assert.Equal((10, 25, "2"), (relays.Relay1.ActivationTime, relays.Relay2.ActivationTime, relays.Relay2.Modified));
            devices = provider.GetDeviceConfigurationViewModels(unitKey);
            // Setting device 1 to TrueEntrance is expected to leave devices 1 and 2 both
            // TrueEntrance after the save, with device 1 active for the door.
            Assert.Equal(new[] { AntipassbackType.TrueEntrance, AntipassbackType.TrueEntrance }, devices.Skip(1).Take(2).Select(d => d.AntipassbackType).ToArray());
            Assert.True(devices[1].ActiveForDoor);
            var settings = new UnitSettingsRepository(connection).GetUnitSettings(unitKey);
            Assert.Equal(("10", "7"), (settings.AntiPassback, settings.AntiPassbackInterval));
            // The interval stored as the string "7" comes back through the view model as the
            // unsigned 7u.
            Assert.Equal(7u, provider.GetAntipassbackControlViewModel(unitKey).TimedDurationInMinutes);
            door = new DoorRepository(connection).GetDoors(unitKey).First();
            Assert.Equal(("Main", "0,1"), (door.DoorName, door.AccModuleNames));
            // The group is found by the door's RelayGroupId, so the update above must use that
            // same id.
            Assert.Equal("1001", new RelayGroupRepository(connection).GetRelayGroups().Single(g => g.UnitKey == unitKey && g.RelayGroupId == door.RelayGroupId).RelaysSelected);

            // LCD (SaveUnitMessage needs LcdModificationViewModel, which reads MainWindowViewModel): its repository.
            new UnitMessageRepository(connection).SaveUnitMessage(int.Parse(unitKey), MessageTypes.Welcome, "Hello|World", false);
            // The message text reads back exactly as saved, pipe included, with UseDefaults false.
            Assert.Equal(("Hello|World", false), provider.GetUnitMessages(int.Parse(unitKey), MessageTypes.Welcome).Select(m => (m.Message, m.UseDefaults)).Single());
            // A second system may not take the first one's name: nothing is saved.
            var second = provider.GetSystemControlViewModel(provider.CreateDefaultAccessSystem("Rear", "RUwyMDAw"), provider.GetUnitTypes());
            // Location is saved as the unit name. Saving the second unit under a name already
            // taken should change nothing, leaving Rear and Side door.
            second.Location = "Side door";
            provider.SaveSystemData(second);
            Assert.Equal(new[] { "Rear", "Side door" }, new UnitRepository(connection).GetUnits().Select(u => u.UnitName).OrderBy(n => n).ToArray());

            // After both deletes no units remain, and asking for the deleted unit's devices gives
            // an empty list rather than throwing.
            provider.DeleteAccessSystem(second.UnitKey);
            provider.DeleteAccessSystem(unitKey);
            Assert.Empty(new UnitRepository(connection).GetUnits());
            Assert.Empty(provider.GetDeviceConfigurationViewModels(unitKey));
        }
    }
}
