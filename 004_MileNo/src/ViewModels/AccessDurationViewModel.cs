/*
 * Holds one editable access schedule for data binding, with string fields for a unit key, ids,
 * names, up to three start/end time slots, day and holiday strings, and change metadata, plus
 * seven per-day flags and two group flags. The day flags and Days1 stay in step: every day,
 * Weekends or Weekdays setter funnels into SetDays1, which recomputes the group flags and rewrites
 * Days1 as a digit string. Map builds an instance from a RalviTo schedule record and derives the
 * day flags from Days1. NoneDuration builds the placeholder entry shown when no schedule is
 * chosen.
 */
namespace MileNo.ViewModels
{
	public class AccessDurationViewModel : ViewModelBaseOverride
	{
		/// <summary>
		/// ScheduleName equal to this marker makes SystemDefined true whatever the id, and
		/// NoneDuration uses it as its name.
		/// </summary>
		public const string NONE_SELECTED = "<none>";

		private string _unitKey;
		public string UnitKey { get { return _unitKey; } set { if (string.Equals(_unitKey, value, System.StringComparison.Ordinal)) return; _unitKey = value; RaisePropertyChanged(); } }

		private string _scheduleId;
		/// <summary>
		/// SystemDefined and UserDefined are computed from this id, so their notifications are
		/// raised here as well; otherwise bindings to them would keep stale values after the id
		/// changes.
		/// </summary>
		public string ScheduleId { get { return _scheduleId; } set { if (string.Equals(_scheduleId, value, System.StringComparison.Ordinal)) return; _scheduleId = value; RaisePropertyChanged(() => SystemDefined); RaisePropertyChanged(() => UserDefined); RaisePropertyChanged(); } }

		private string _scheduleName;
		public string ScheduleName { get { return _scheduleName; } set { if (string.Equals(_scheduleName, value, System.StringComparison.Ordinal)) return; _scheduleName = value; RaisePropertyChanged(() => SystemDefined); RaisePropertyChanged(() => UserDefined); RaisePropertyChanged(); } }

		/// <summary>
		/// Ordinal string equality, so only the exact ids "0" and "1" match, not " 0" or null;
		/// NoneDuration's id "-1" counts as system-defined only through its name.
		/// </summary>
		public bool SystemDefined => ScheduleId == "0" || ScheduleId == "1" || ScheduleName == AccessDurationViewModel.NONE_SELECTED;
		public bool UserDefined => !SystemDefined;

		private string _description;
		public string Description { get { return _description; } set { if (string.Equals(_description, value, System.StringComparison.Ordinal)) return; _description = value; RaisePropertyChanged(); } }

		private string _startTime1;
		public string StartTime1 { get { return _startTime1; } set { if (string.Equals(_startTime1, value, System.StringComparison.Ordinal)) return; _startTime1 = value; RaisePropertyChanged(); } }

		private string _startTime2;
		public string StartTime2 { get { return _startTime2; } set { if (string.Equals(_startTime2, value, System.StringComparison.Ordinal)) return; _startTime2 = value; RaisePropertyChanged(); } }

		private string _startTime3;
		public string StartTime3 { get { return _startTime3; } set { if (string.Equals(_startTime3, value, System.StringComparison.Ordinal)) return; _startTime3 = value; RaisePropertyChanged(); } }

		private string _endTime1;
		public string EndTime1 { get { return _endTime1; } set { if (string.Equals(_endTime1, value, System.StringComparison.Ordinal)) return; _endTime1 = value; RaisePropertyChanged(); } }

		private string _endTime2;
		public string EndTime2 { get { return _endTime2; } set { if (string.Equals(_endTime2, value, System.StringComparison.Ordinal)) return; _endTime2 = value; RaisePropertyChanged(); } }

		private string _endTime3;
		public string EndTime3 { get { return _endTime3; } set { if (string.Equals(_endTime3, value, System.StringComparison.Ordinal)) return; _endTime3 = value; RaisePropertyChanged(); } }

		private string _days1;
		/// <summary>
		/// Rewritten by SetDays1 whenever a day flag changes, but setting it directly does not
		/// update the day flags; only Map reads flags back out of it.
		/// </summary>
		public string Days1 { get { return _days1; } set { if (string.Equals(_days1, value, System.StringComparison.Ordinal)) return; _days1 = value; RaisePropertyChanged(); } }

		private string _days2;
		public string Days2 { get { return _days2; } set { if (string.Equals(_days2, value, System.StringComparison.Ordinal)) return; _days2 = value; RaisePropertyChanged(); } }

		private string _days3;
		public string Days3 { get { return _days3; } set { if (string.Equals(_days3, value, System.StringComparison.Ordinal)) return; _days3 = value; RaisePropertyChanged(); } }

		private string _holidays1;
		public string Holidays1 { get { return _holidays1; } set { if (string.Equals(_holidays1, value, System.StringComparison.Ordinal)) return; _holidays1 = value; RaisePropertyChanged(); } }

		private string _holidays2;
		public string Holidays2 { get { return _holidays2; } set { if (string.Equals(_holidays2, value, System.StringComparison.Ordinal)) return; _holidays2 = value; RaisePropertyChanged(); } }

		private string _holidays3;
		public string Holidays3 { get { return _holidays3; } set { if (string.Equals(_holidays3, value, System.StringComparison.Ordinal)) return; _holidays3 = value; RaisePropertyChanged(); } }

		private string _rid;
		public string RID { get { return _rid; } set { if (string.Equals(_rid, value, System.StringComparison.Ordinal)) return; _rid = value; RaisePropertyChanged(); } }

		private string _modified;
		public string Modified { get { return _modified; } set { if (string.Equals(_modified, value, System.StringComparison.Ordinal)) return; _modified = value; RaisePropertyChanged(); } }

		private string _lastModifiedDate;
		public string LastModifiedDate { get { return _lastModifiedDate; } set { if (string.Equals(_lastModifiedDate, value, System.StringComparison.Ordinal)) return; _lastModifiedDate = value; RaisePropertyChanged(); } }

		private bool _weekends = false;
		/// <summary>
		/// Writes the Saturday and Sunday backing fields directly, so their setters and
		/// notifications are skipped; SetDays1 then rebuilds Days1 and raises every day's
		/// notification. Setting false clears both days.
		/// </summary>
		public bool Weekends { get { return _weekends; } set { if (_weekends == value) { return; } _weekends = value; _sunday = value; _saturday = value; SetDays1(); RaisePropertyChanged(); } }

		private bool _weekdays = false;

		/// <summary>
		/// Same pattern for Monday to Friday; for example, setting true on a schedule with no days
		/// selected gives Days1 "23456".
		/// </summary>
		public bool Weekdays { get { return _weekdays; } set { if (_weekdays == value) { return; } _weekdays = value; _monday = value; _tuesday = value; _wednesday = value; _thursday = value; _friday = value; SetDays1(); RaisePropertyChanged(); } }



		private bool _sunday = false;
		/// <summary>
		/// Each day setter raises its own change before SetDays1 recomputes the group flags, so
		/// clearing Saturday while Weekends is true also turns Weekends false.
		/// </summary>
		public bool Sunday { get { return _sunday; } set { if (_sunday == value) { return; } _sunday = value; RaisePropertyChanged(); SetDays1(); } }

		private bool _monday = false;
		public bool Monday { get { return _monday; } set { if (_monday == value) { return; } _monday = value; RaisePropertyChanged(); SetDays1(); } }

		private bool _tuesday = false;
		public bool Tuesday { get { return _tuesday; } set { if (_tuesday == value) { return; } _tuesday = value; RaisePropertyChanged(); SetDays1(); } }

		private bool _wednesday = false;
		public bool Wednesday { get { return _wednesday; } set { if (_wednesday == value) { return; } _wednesday = value; RaisePropertyChanged(); SetDays1(); } }

		private bool _thursday = false;
		public bool Thursday { get { return _thursday; } set { if (_thursday == value) { return; } _thursday = value; RaisePropertyChanged(); SetDays1(); } }

		private bool _friday = false;
		public bool Friday { get { return _friday; } set { if (_friday == value) { return; } _friday = value; RaisePropertyChanged(); SetDays1(); } }

		private bool _saturday = false;
		public bool Saturday { get { return _saturday; } set { if (_saturday == value) { return; } _saturday = value; RaisePropertyChanged(); SetDays1(); } }

		/// <summary>
		/// Group flags are written and announced only when their value actually changes, which
		/// avoids re-entering the Weekends and Weekdays setters. All seven day notifications are
		/// raised at the end because the group setters change day fields without raising them.
		/// Passing false leaves the group flags as they are.
		/// </summary>
		private void SetDays1(bool setWeekdaysAndWeekends = true)
		{
			if (setWeekdaysAndWeekends) {
				var newWeekends = _saturday && _sunday;
				if (_weekends != newWeekends) {
					_weekends = newWeekends;
					RaisePropertyChanged(() => Weekends);
				}

				var newWeekdays = _monday && _tuesday && _wednesday && _thursday && _friday;
				if (newWeekdays != _weekdays) {
					_weekdays = newWeekdays;
					RaisePropertyChanged(() => Weekdays);
				}
			}
			// One digit per selected day, Sunday as 1 through Saturday as 7, always in that order;
			// for example, Monday, Wednesday and Friday give "246". This assignment goes through
			// the Days1 setter, which raises no notification when the string is unchanged.
			Days1 =
				(_sunday ? "1" : string.Empty) +
				(_monday ? "2" : string.Empty) +
				(_tuesday ? "3" : string.Empty) +
				(_wednesday ? "4" : string.Empty) +
				(_thursday ? "5" : string.Empty) +
				(_friday ? "6" : string.Empty) +
				(_saturday ? "7" : string.Empty);
			RaisePropertyChanged(() => Sunday);
			RaisePropertyChanged(() => Monday);
			RaisePropertyChanged(() => Tuesday);
			RaisePropertyChanged(() => Wednesday);
			RaisePropertyChanged(() => Thursday);
			RaisePropertyChanged(() => Friday);
			RaisePropertyChanged(() => Saturday);
		}

		/// <summary>
		/// Copies every string field through its setter, between setting
		/// DoNotSendViewModelPropertyChanged to true and setting it back to false.
		/// </summary>
		public static AccessDurationViewModel Map(RalviTo.Model.Schedule member)
		{
			var instance = new AccessDurationViewModel();
			instance.DoNotSendViewModelPropertyChanged = true;
			instance.UnitKey = member.UnitKey;
			instance.ScheduleId = member.ScheduleId;
			instance.ScheduleName = member.ScheduleName;
			instance.Description = member.Description;
			instance.StartTime1 = member.StartTime1;
			instance.StartTime2 = member.StartTime2;
			instance.StartTime3 = member.StartTime3;
			instance.EndTime1 = member.EndTime1;
			instance.EndTime2 = member.EndTime2;
			instance.EndTime3 = member.EndTime3;
			instance.Days1 = member.Days1;
			instance.Days2 = member.Days2;
			instance.Days3 = member.Days3;
			instance.Holidays1 = member.Holidays1;
			instance.Holidays2 = member.Holidays2;
			instance.Holidays3 = member.Holidays3;
			instance.RID = member.RID;
			instance.Modified = member.Modified;
			instance.LastModifiedDate = member.LastModifiedDate;
			// Flags are set on backing fields, so SetDays1 does not run and the copied Days1 is
			// never rewritten. A digit anywhere counts, so "71" selects Sunday and Saturday.
			// member.Days1 must be non-null, since Contains is called on it.
			instance._sunday = member.Days1.Contains("1");
			instance._monday = member.Days1.Contains("2");
			instance._tuesday = member.Days1.Contains("3");
			instance._wednesday = member.Days1.Contains("4");
			instance._thursday = member.Days1.Contains("5");
			instance._friday = member.Days1.Contains("6");
			instance._saturday = member.Days1.Contains("7");
			// Uses the same rule as SetDays1, so a mapped "23456" reads as Weekdays true, and "17"
			// reads as Weekends true.
			instance._weekdays =
				member.Days1.Contains("2") &&
				member.Days1.Contains("3") &&
				member.Days1.Contains("4") &&
				member.Days1.Contains("5") &&
				member.Days1.Contains("6");
			instance._weekends = member.Days1.Contains("1") && member.Days1.Contains("7");

			instance.DoNotSendViewModelPropertyChanged = false;

			return instance;
		}
		/// <summary>
		/// Placeholder entry with id "-1" and the marker name, so SystemDefined is true; every
		/// other field stays null and every day flag stays false.
		/// </summary>
		public static AccessDurationViewModel NoneDuration()
		{
			return new AccessDurationViewModel()
			{
				ScheduleId = "-1",
				ScheduleName = AccessDurationViewModel.NONE_SELECTED
			};
		}
	}
}
