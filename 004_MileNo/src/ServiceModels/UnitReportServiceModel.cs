/*
 * Builds a single report object for one unit from the unit entity, its settings and its related
 * collections. Map copies eight of the unit's scalar fields and converts each related entity
 * through that entity type's own Map method. Properties that Map does not assign, such as the
 * password, description, timestamps and status, keep their default of null.
 */
using System.Collections.Generic;
using System.Linq;
using RalviTo.Model;

namespace MileNo.ServiceModels
{
	public class UnitReportServiceModel
	{
		public string UnitKey { get; set; }
		public string UnitName { get; set; }
		public string UnitPassword { get; set; }
		public string UnitNumber { get; set; }
		public string PhoneNumber { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string Country { get; set; }
		public string Description { get; set; }
		public string TimestampModified { get; set; }
		public string TimestampLastReceive { get; set; }
		public string timestampLastSent { get; set; }
		public string TimestampLastTransactions { get; set; }
		public string RID { get; set; }
		public string LastModifiedDate { get; set; }
		public string Modified { get; set; }
		public string Status { get; set; }
		public string UnitOldPassword { get; set; }
		public string TSite0 { get; set; }
		public string LastDataReceived { get; set; }
		public string FID { get; set; }
		/// <summary>
		/// Filled by UnitSettingsReportServiceModel.Map, which receives the setting and null as its
		/// second argument.
		/// </summary>
		public UnitSettingsReportServiceModel Settings { get; set; }
		/// <summary>
		/// Map assigns each of these collections a List, so they can be enumerated repeatedly
		/// without re-running the element conversion.
		/// </summary>
		public IEnumerable<UnitGroupMemberServiceModel> GroupMembers { get; set; }
		public IEnumerable<ScheduleServiceModel> Schedules { get; set; }
		public IEnumerable<UnitHolidayServiceModel> Holidays { get; set; }
		public IEnumerable<UnitRelayServiceModel> Relays { get; set; }
		public IEnumerable<UnitRelayGroupServiceModel> RelayGroups { get; set; }
		public IEnumerable<UnitDoorServiceModel> Doors { get; set; }
		public IEnumerable<AlarmServiceModel> Alarms { get; set; }
		public IEnumerable<AccessoryModuleServiceModel> Modules { get; set; }

		/// <summary>
		/// The unit argument must not be null, since its members are read directly. Each collection
		/// argument must also be non-null, because LINQ Select throws ArgumentNullException on a
		/// null source. Empty collections produce empty lists.
		/// </summary>
		public static UnitReportServiceModel Map(Unit unit, UnitSetting setting, IEnumerable<UnitGroupMember> groupMembers, IEnumerable<Schedule> schedules, IEnumerable<UnitHoliday> holidays, IEnumerable<UnitRelay> unitRelays, IEnumerable<UnitRelayGroup> relayGroups, IEnumerable<UnitDoor> doors, IEnumerable<Alarm> alarms, IEnumerable<AccessoryModule> modules)
		{
			// ToList runs every element conversion here, once per element, rather than deferring
			// it until the report is enumerated.
			return new UnitReportServiceModel
			{
				UnitKey = unit.UnitKey,
				UnitName = unit.UnitName,
				FID = unit.FID,
				Country = unit.Country,
				State = unit.State,
				City = unit.City,
				UnitNumber =  unit.UnitNumber,
				PhoneNumber = unit.PhoneNumber,
				Settings = UnitSettingsReportServiceModel.Map(setting, null),
				GroupMembers = groupMembers.Select(UnitGroupMemberServiceModel.Map).ToList(),
				Schedules = schedules.Select(ScheduleServiceModel.Map).ToList(),
				Holidays = holidays.Select(UnitHolidayServiceModel.Map).ToList(),
				Relays = unitRelays.Select(UnitRelayServiceModel.Map).ToList(),
				RelayGroups = relayGroups.Select(UnitRelayGroupServiceModel.Map).ToList(),
				Doors = doors.Select(UnitDoorServiceModel.Map).ToList(),
				Alarms = alarms.Select(AlarmServiceModel.Map).ToList(),
				Modules = modules.Select(AccessoryModuleServiceModel.Map).ToList()
			};
		}
	}
}
