/*
 * Drives one access duration and one tenant group through AccessGroupProvider against a fresh
 * facility database. The duration is saved and read back. The group is saved, reclassified by its
 * four door schedule ids and deleted. Door 1's unlock schedule is then set through DoorRepository.
 * Every later call uses the unit key that CreateDefaultAccessSystem returns, and the group's door
 * ids refer to the duration saved earlier, so the steps must run in this order.
 */
using System.Linq;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.Providers;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using MileNo.ViewModels;
using Xunit;

namespace MileNo.Tests
{
    /// <summary>
    /// Access groups tab and access durations, through AccessGroupProvider as AccessGroupsViewModel
    /// and AccessDurationModalViewModel call it.
    /// </summary>
    public class AccessGroupJobTests
    {
        [Fact]
        public void AccessDuration_AndGroup_AreSavedClassifiedAndDeleted()
        {
            JobSession.Start();
            var path = TestDatabases.NewFacilityDatabase();
            var unitKey = new AccessSystemProvider { DatabasePath = path }.CreateDefaultAccessSystem("Lobby", "RUwyMDAw");
            var provider = new AccessGroupProvider { DatabasePath = path, UnitKey = unitKey };

            // The test expects this duration to get ScheduleId "2", because the default unit
            // already holds two schedules. It also expects Weekdays = true to be stored as Days1
            // "23456".
            var duration = new AccessDurationViewModel { UnitKey = unitKey, ScheduleName = "Weekdays", Weekdays = true, StartTime1 = "08:00", EndTime1 = "17:00", Holidays1 = "0", Modified = "1" };
            Assert.Empty(provider.SaveAccessDuration(duration));
            Assert.Equal(("2", "23456"), (duration.ScheduleId, provider.GetAccessDurations(unitKey).Single(d => d.RID == duration.RID).Days1));

            // Putting all four doors on schedule 2, the new duration, should make the group
            // TimedAccess, with that duration as its SharedSchedule. The unit's group zero stays
            // NoAccess.
            var group = new TenantGroupViewModel { UnitKey = unitKey, GroupName = "Staff", Description = "", IsGroupZero = "False", Modified = "1",
                DoorScheduleID1 = "2", DoorScheduleID2 = "2", DoorScheduleID3 = "2", DoorScheduleID4 = "2" };
            Assert.Empty(provider.SaveTenantGroup(group));
            Assert.Equal("1", group.GroupID);
            var saved = provider.GetTenantGroups(unitKey).Single(g => g.GroupID == "1");
            Assert.Equal((AccessDurationType.TimedAccess, "Weekdays"), (saved.AccessDuration, saved.SharedSchedule.ScheduleName));
            Assert.Equal(AccessDurationType.NoAccess, provider.GetTenantGroups(unitKey).Single(g => g.IsGroupZero == "True").AccessDuration);
            // Each pattern gives one schedule id digit per door. "2002" mixes the duration with 0
            // and still reads as TimedAccess. "2100" mixes two non-zero schedules and reads as
            // CustomTimed. "1111" puts every door on schedule 1 and reads as FullAccess.
            foreach (var (doors, expected) in new[] { ("2002", AccessDurationType.TimedAccess), ("2100", AccessDurationType.CustomTimed), ("1111", AccessDurationType.FullAccess) })
            {
                group.DoorScheduleID1 = doors.Substring(0, 1); group.DoorScheduleID2 = doors.Substring(1, 1); group.DoorScheduleID3 = doors.Substring(2, 1); group.DoorScheduleID4 = doors.Substring(3, 1);
                // These resaves of the existing group use Modified "2", where the first save used
                // "1".
                group.Modified = "2";
                Assert.Empty(provider.SaveTenantGroup(group));
                Assert.Equal(expected, provider.GetTenantGroups(unitKey).Single(g => g.GroupID == "1").AccessDuration);
            }

            // The group has no members, so deleting it is expected to report no errors.
            Assert.Equal(0, provider.GetGroupMemberCount(unitKey, group.RID));
            Assert.Empty(provider.DeleteTenantGroup(group));
            Assert.DoesNotContain(provider.GetTenantGroups(unitKey), g => g.GroupName == "Staff");
            // Door control: door 1 unlocks on the saved duration (SystemSchedulingViewModel.SaveCommand_Execute).
            var door = provider.GetDoors(unitKey).First();
            // ScheduleId is a string on the view model while UnlockScheduleId is an int. Only the
            // first door changes, so the read-back is 2, 0, 0, 0.
            door.UnlockScheduleId = int.Parse(duration.ScheduleId);
            new DoorRepository(DatabaseHelper.JetConnectionString(path)).UpdateDoor(door.ToUnitDoor());
            Assert.Equal(new[] { 2, 0, 0, 0 }, provider.GetDoors(unitKey).Select(d => d.UnlockScheduleId).ToArray());
        }
    }
}
