/*
 * Builds a plain-text configuration report for one unit and offers it for printing or saving as a
 * text file. LoadReport runs a fixed list of section writers, in report order, that all append to
 * one shared StringBuilder. Each writer takes its labels from the "UnitReportStrings" resource
 * dictionary by numeric key and swaps the "%" in a label for a value read from the injected
 * service model. LoadReport must run before PrintDoc or ExportDoc, because both read the builder
 * it creates, and it finally copies the finished text into the bindable ReportText.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GarveVik.Enums;
using GarveVik.Helpers;
using MileNo.Helpers;
using MileNo.Providers;
using MileNo.ServiceModels;

namespace MileNo.ViewModels.Reports
{
	public class UnitReportViewModel : BaseReportViewModel
	{
		/// <summary>
		/// Each section writer prints this under its heading, so every section has the same
		/// underline width.
		/// </summary>
		private const string SECTION_UNDERLINE = "========================================";
		private const string SECTION_DOTS = "...................................";
		private const string SPACES_2 = "  ";

		/// <summary>
		/// Holds the report while LoadReport builds it; it is null until LoadReport has run, and
		/// PrintDoc and ExportDoc read it as it stands.
		/// </summary>
		private StringBuilder _strReportLines;
		private ResourceDictionary _unitReportSettings;
		private UnitReportServiceModel _serviceModel;
		private string _reportText;

		#region Constructor & Properties

		/// <summary>
		/// ReportText shows the placeholder until LoadReport replaces it, and the label dictionary
		/// is loaded here so that every section writer can look up keys.
		/// </summary>
		public UnitReportViewModel(UnitReportServiceModel serviceModel)
		{
			this.ServiceModel = serviceModel;
			this.ReportText = "Loading...";
			this.UnitReportSettings = ViewModelExtensions.LoadResourceDictionary("UnitReportStrings");
		}

		/// <summary>
		/// Raises a change notification only when a different dictionary instance is assigned.
		/// </summary>
		private ResourceDictionary UnitReportSettings
		{
			get { return _unitReportSettings; }
			set
			{
				if (_unitReportSettings == value) return;
				_unitReportSettings = value;
				RaisePropertyChanged("UnitReportSettings");
			}
		}

		/// <summary>
		/// Looks up a label by its numeric key and casts the entry to string; every section writer
		/// fetches its text through here.
		/// </summary>
		private string ResourceString(string number)
		{
			return (string)this.UnitReportSettings[number];
		}

		#endregion Constructor & Properties

		#region BackupAndPrintViewModel Members

		/// <summary>
		/// Prints only when the dialog returns true. The whole report goes into a single Run inside
		/// one Paragraph of a new FlowDocument, and that document's paginator splits it into pages.
		/// </summary>
		public override void PrintDoc()
		{
			PrintDialog printDialog1 = new PrintDialog();
			if (printDialog1.ShowDialog() == true)
			{
				Paragraph p = new Paragraph();
				p.Inlines.Add(new Run(_strReportLines.ToString()));
				FlowDocument fd = new FlowDocument();
				fd.Blocks.Add(p);
				IDocumentPaginatorSource dps = fd;
				printDialog1.PrintDocument(dps.DocumentPaginator, "Unit Report");
			}
		}

		/// <summary>
		/// Saves the same text LoadReport built, offering "UnitReport.txt" as the default file
		/// name.
		/// </summary>
		public override void ExportDoc()
		{
			string reportString = _strReportLines.ToString();
			ShowSaveFileDialogAndSaveContent(reportString, "UnitReport.txt", SaveFileType.Text);
		}

		#endregion BackupAndPrintViewModel Members

		#region BaseReportViewModel Members

		/// <summary>
		/// A new builder is created on each call, so calling this again rebuilds the report from
		/// scratch instead of adding to the old text.
		/// </summary>
		public void LoadReport()
		{
			_strReportLines = new StringBuilder();

			// Sections are written strictly in this order. Each writer adds its own blank lines
			// before or after its block, so reordering these calls also moves the spacing between
			// sections.
			AddHeaderInfo(_strReportLines);
			AddUnitDetails(_strReportLines);
			AddCommunicationDetails(_strReportLines);
			AddRecordDeactivation(_strReportLines);
			AddAntiPassback(_strReportLines);
			AddUnitValues(_strReportLines);
			AddUnitFeatures(_strReportLines);
			AddVolumeControl(_strReportLines);
			AddTenantResponseKeys(_strReportLines);
			AddTimeZones(_strReportLines);
			AddHolidays(_strReportLines);
			AddOutputs(_strReportLines);
			AddRelayGroups(_strReportLines);
			AddInputs(_strReportLines);
			AddDevices(_strReportLines);
			AddDoors(_strReportLines);
			AddAlarms(_strReportLines);
			AddResidentDetails(_strReportLines);

			// Publishing the text through the property raises a change notification, which
			// replaces the "Loading..." placeholder.
			ReportText = _strReportLines.ToString();
		}

		#endregion BaseReportViewModel Members

		#region Helpers

		/// <summary>
		/// Headers the info.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddHeaderInfo(StringBuilder strReportLines)
		{
			// The title is indented by a fixed 30 spaces, and the date and time lines below are
			// taken from the clock at the moment the report is built.
			strReportLines.AppendLine(new string(' ', 30) + this.ResourceString("1"));
			strReportLines.AppendLine(this.ResourceString("2").Replace("%", DateTime.Now.ToString("MMM dd, yyyy")));
			strReportLines.AppendLine(this.ResourceString("3").Replace("%", DateTime.Now.ToString("HH:mm:ss")));
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString("4"));
			strReportLines.AppendLine(this.CurrentFacility.DatabasePath);
			strReportLines.AppendLine(string.Empty);
		}

		/// <summary>
		/// Units the details.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddUnitDetails(StringBuilder strReportLines)
		{
			// Fills each label's "%" with one identity value from the service model. The unit type
			// is passed through Base64Decode before it is inserted.
			strReportLines.AppendLine(this.ResourceString("5"));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			strReportLines.AppendLine(this.ResourceString("6").Replace("%", this.ServiceModel.UnitName));
			strReportLines.AppendLine(this.ResourceString("7")
				.Replace("%", this.ServiceModel.Settings.UnitType.Base64Decode()));
			strReportLines.AppendLine(this.ResourceString("8").Replace("%", this.ServiceModel.FID));
			strReportLines.AppendLine(this.ResourceString("9").Replace("%", this.ServiceModel.Country));
			strReportLines.AppendLine(this.ResourceString("10").Replace("%", this.ServiceModel.State));
			strReportLines.AppendLine(this.ResourceString("11").Replace("%", this.ServiceModel.City));
			strReportLines.AppendLine(string.Empty);
		}

		/// <summary>
		/// Units the values.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddUnitValues(StringBuilder strReportLines)
		{
			// Prints timing and limit settings as stored strings, with no conversion or range
			// check.
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("401")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			strReportLines.AppendLine(this.ResourceString(("402")).Replace("%", this.ServiceModel.Settings.TalkTime));
			strReportLines.AppendLine(this.ResourceString(("403")).Replace("%", this.ServiceModel.Settings.MaxRingCount));
			strReportLines.AppendLine(this.ResourceString(("404")).Replace("%", this.ServiceModel.Settings.MaxDigitsDirectoryCode));
			strReportLines.AppendLine(this.ResourceString(("405")).Replace("%", this.ServiceModel.Settings.MaxDigitsEntryCode));
			strReportLines.AppendLine(this.ResourceString(("406")).Replace("%", this.ServiceModel.Settings.MaxKeypadErrors));
			strReportLines.AppendLine(this.ResourceString(("407")).Replace("%", this.ServiceModel.Settings.OnHook));
			strReportLines.AppendLine(this.ResourceString(("408")).Replace("%", this.ServiceModel.Settings.OffHook));
			strReportLines.AppendLine(string.Empty);
		}

		/// <summary>
		/// Communications the details.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddCommunicationDetails(StringBuilder strReportLines)
		{
			// The unit number is always printed; the group block that follows appears only when
			// there is at least one group member.
			strReportLines.AppendLine(this.ResourceString("101"));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			strReportLines.AppendLine(this.ResourceString(("102")).Replace("%", this.ServiceModel.UnitNumber));
			if (this.ServiceModel.GroupMembers != null && this.ServiceModel.GroupMembers.Any())
			{
				strReportLines.AppendLine(string.Empty);
				strReportLines.AppendLine(this.ResourceString(("103"))
					.Replace("%", (this.ServiceModel.GroupMembers.Count() - 1).ToString()));
				strReportLines.AppendLine(this.ResourceString(("104"))
					.Replace("%", this.ServiceModel.GroupMembers.First().UnitGroupKey));
				strReportLines.AppendLine(this.ResourceString(("105")));
				// Labels 106 to 112 go with unit numbers 1 to 7, so each row gets its own label.
				// For a number with no matching member, the row is printed with an empty name.
				int resourceID = 106;
				for (int intinkedUnit = 1; intinkedUnit < 8; intinkedUnit++)
				{
					string value = this.ResourceString(resourceID.ToString());
					string unitName = string.Empty;
					var unitGroupMember = this.ServiceModel.GroupMembers.FirstOrDefault(gm =>
							gm.UnitNumber == intinkedUnit.ToString());
					if (unitGroupMember != null)
					{
						unitName = unitGroupMember.UnitName;
					}
					strReportLines.AppendLine(value.Replace("%", unitName));
					resourceID++;
				}
			}
			else
			{
				// Printed in place of the whole group block when the member list is null or empty.
				strReportLines.AppendLine(this.ResourceString(("121")));
			}
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("113")).Replace("%", this.ServiceModel.PhoneNumber));
			strReportLines.AppendLine(this.ResourceString(("114"))
				.Replace("%", ReportProvider.GetAlternatePrefix(this.ServiceModel.Settings.AlternatePrefix)));
			strReportLines.AppendLine(this.ResourceString(("115")).Replace("%", this.ServiceModel.Settings.ConnectSet));
			strReportLines.AppendLine(this.ResourceString(("116")).Replace("%", this.ServiceModel.Settings.PBXDigit));
			// Only the exact string "1" selects the connect-set rings and retry delay lines. Any
			// other value prints the single alternative label instead.
			if (this.ServiceModel.Settings.OverrideAnswerServiceRings == 1.ToString())
			{
				strReportLines.AppendLine(this.ResourceString(("117")).Replace("%", this.ServiceModel.Settings.ConnectSetRings));
				strReportLines.AppendLine(this.ResourceString(("120")).Replace("%", this.ServiceModel.Settings.RetryDelay));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("118")));
			}
			strReportLines.AppendLine(this.ResourceString(("119")).Replace("%", this.ServiceModel.Settings.RingsBeforeAnswer));
			strReportLines.AppendLine(string.Empty);
		}

		/// <summary>
		/// Records the deactivation.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddRecordDeactivation(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(this.ResourceString(("201")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			// "0" and "1" select fixed labels. With "1", DeactivationDate is parsed by
			// Convert.ToDateTime and shown as, say, "Mar 05, 2021". Every other value is treated
			// as a day count.
			if (this.ServiceModel.Settings.RecordDeactivation == 0.ToString())
			{
				strReportLines.AppendLine(this.ResourceString(("202")));
			}
			else if (this.ServiceModel.Settings.RecordDeactivation == 1.ToString())
			{
				DateTime deactivationDt = Convert.ToDateTime(this.ServiceModel.Settings.DeactivationDate);
				strReportLines.AppendLine(this.ResourceString(("203"))
						.Replace("%", deactivationDt.ToString("MMM dd, yyyy")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("204"))
						.Replace("%", this.ServiceModel.Settings.DeactivationDays));
			}
			strReportLines.AppendLine(string.Empty);
		}

		/// <summary>
		/// Antis the pass back.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddAntiPassback(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(this.ResourceString(("301")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			// Branches on the exact two-character code. "11" and "10" print the interval line.
			// "11" and "01" print the reset line, and only when the reset value is exactly "1" or
			// "0". Any other code, including null, prints labels 302 and 304.
			if (this.ServiceModel.Settings.AntiPassback == "11")
			{
				strReportLines.AppendLine(this.ResourceString(("303"))
						.Replace("%", this.ServiceModel.Settings.AntiPassbackInterval));
				if (this.ServiceModel.Settings.AntiPassbackReset == "1")
				{
					strReportLines.AppendLine(this.ResourceString(("305")));
				}
				else if (this.ServiceModel.Settings.AntiPassbackReset == "0")
				{
					strReportLines.AppendLine(this.ResourceString(("306")));
				}
			}
			else if (this.ServiceModel.Settings.AntiPassback == "10")
			{
				strReportLines.AppendLine(this.ResourceString(("303"))
						.Replace("%", this.ServiceModel.Settings.AntiPassbackInterval));
				strReportLines.AppendLine(this.ResourceString(("304")));
			}
			else if (this.ServiceModel.Settings.AntiPassback == "01")
			{
				strReportLines.AppendLine(this.ResourceString(("302")));
				if (this.ServiceModel.Settings.AntiPassbackReset == "1")
				{
					strReportLines.AppendLine(this.ResourceString(("305")));
				}
				else if (this.ServiceModel.Settings.AntiPassbackReset == "0")
				{
					strReportLines.AppendLine(this.ResourceString(("306")));
				}
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("302")));
				strReportLines.AppendLine(this.ResourceString(("304")));
			}
			strReportLines.AppendLine(string.Empty);
		}

		/// <summary>
		/// Units the features.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddUnitFeatures(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(this.ResourceString(("501")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			// Convert.ToBoolean accepts "True" or "False" in any letter case, returns false for
			// null and throws FormatException for other text. Each flag picks one of two labels.
			if (Convert.ToBoolean(this.ServiceModel.Settings.AccessGrantedBeeps))
			{
				strReportLines.AppendLine(this.ResourceString(("502")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("503")));
			}
			if (Convert.ToBoolean(this.ServiceModel.Settings.DaylightSavings))
			{
				strReportLines.AppendLine(this.ResourceString(("504")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("505")));
			}
			if (Convert.ToBoolean(this.ServiceModel.Settings.AutoUnlockEnabled))
			{
				strReportLines.AppendLine(this.ResourceString(("506")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("507")));
			}
			if (Convert.ToBoolean(this.ServiceModel.Settings.TelcoMode))
			{
				strReportLines.AppendLine(this.ResourceString(("508")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("509")));
			}
			if (Convert.ToBoolean(this.ServiceModel.Settings.DirectCommands))
			{
				strReportLines.AppendLine(this.ResourceString(("510")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("511")));
			}
			if (Convert.ToBoolean(this.ServiceModel.Settings.VoiceMail))
			{
				strReportLines.AppendLine(this.ResourceString(("512")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("513")));
			}
			if (Convert.ToBoolean(this.ServiceModel.Settings.CallWaiting))
			{
				strReportLines.AppendLine(this.ResourceString(("514")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("515")));
			}
			// These two settings are compared as strings instead of parsed, so any value other
			// than "0" selects the first label, including null and empty.
			if (this.ServiceModel.Settings.DistinctiveRing != "0")
			{
				strReportLines.AppendLine(this.ResourceString(("516")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("517")));
			}
			if (this.ServiceModel.Settings.IgnoreFacilityCode != "0")
			{
				strReportLines.AppendLine(this.ResourceString(("518")));
			}
			else
			{
				strReportLines.AppendLine(this.ResourceString(("519")));
			}
			strReportLines.AppendLine(string.Empty);
		}

		/// <summary>
		/// Volumes the control.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddVolumeControl(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(this.ResourceString(("601")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			// Volume and level values are inserted exactly as stored.
			strReportLines.AppendLine(this.ResourceString(("602")).Replace("%", this.ServiceModel.Settings.VolumeSpeaker));
			strReportLines.AppendLine(this.ResourceString(("603")).Replace("%", this.ServiceModel.Settings.VolumeMicrophone));
			strReportLines.AppendLine(this.ResourceString(("604")).Replace("%", this.ServiceModel.Settings.SystemBeepLevel));
			strReportLines.AppendLine(this.ResourceString(("605")).Replace("%", this.ServiceModel.Settings.SystemSpeakerLevel));
			strReportLines.AppendLine(string.Empty);
		}

		/// <summary>
		/// Tenants the response keys.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddTenantResponseKeys(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(this.ResourceString(("701")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			strReportLines.AppendLine(this.ResourceString(("702")));

			// The key string is split into one-character strings. Positions 0 to 6 fill the seven
			// key labels, so a string "1234567" puts "1" in label 703 and "7" in label 709.
			var intString = this.ServiceModel.Settings.VisitorCallResponseKeys;
			string[] keys = this.StringToArray(intString);
			strReportLines.AppendLine(this.ResourceString(("703")).Replace("%", keys[0]));
			strReportLines.AppendLine(this.ResourceString(("704")).Replace("%", keys[1]));
			strReportLines.AppendLine(this.ResourceString(("705")).Replace("%", keys[2]));
			strReportLines.AppendLine(this.ResourceString(("706")).Replace("%", keys[3]));
			strReportLines.AppendLine(this.ResourceString(("707")).Replace("%", keys[4]));
			strReportLines.AppendLine(this.ResourceString(("708")).Replace("%", keys[5]));
			strReportLines.AppendLine(this.ResourceString(("709")).Replace("%", keys[6]));
			strReportLines.AppendLine(string.Empty);
		}

		/// <summary>
		/// Times the zones.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddTimeZones(StringBuilder strReportLines)
		{
			// Only schedules with a numeric id above 1 are counted and listed. Convert.ToInt32
			// throws for an id that is not numeric.
			var hundredSchedules = this.ServiceModel.Schedules.Where(s => Convert.ToInt32(s.ScheduleId) > 1).ToList();

			strReportLines.AppendLine(this.ResourceString(("801")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			int totalCustomSchedules = hundredSchedules.Count();
			strReportLines.AppendLine(this.ResourceString(("802")).Replace("%", totalCustomSchedules.ToString()));
			// The available count is 62 minus the listed schedules. For example, 5 schedules leave
			// 57, and that number fills both labels 803 and 804.
			int availableSchedules = 62 - totalCustomSchedules;
			strReportLines.AppendLine(this.ResourceString(("803")).Replace("%", availableSchedules.ToString()));
			strReportLines.AppendLine(this.ResourceString(("804")).Replace("%", availableSchedules.ToString()));
			if (hundredSchedules.Any())
			{
				foreach (ScheduleServiceModel schedule in hundredSchedules)
				{
					// Each schedule adds three rows, one for each time interval, which
					// ScheduleToString builds.
					string strSchedule = this.ScheduleToString(schedule);
					strReportLines.AppendLine(strSchedule);
				}
			}
		}

		/// <summary>
		/// Holiday namess the specified STR report lines.
		/// </summary>
		/// <param name="strReportLines">The STR report lines.</param>
		private void AddHolidays(StringBuilder strReportLines)
		{
			// A null or empty holiday list counts as zero, and the available count is 16 minus the
			// total, so 3 holidays leave 13.
			int totalHolidays = 0;
			if (this.ServiceModel.Holidays != null && this.ServiceModel.Holidays.Any())
			{
				totalHolidays = this.ServiceModel.Holidays.Count();
			}
			int availableHolidays = 16 - totalHolidays;

			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("901")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			string firstString = this.ResourceString(("902")).Replace("%", totalHolidays.ToString());
			// A space is put before the available count, and both parts are joined onto one line.
			string secondString = this.ResourceString(("903")).Replace("%", " " + availableHolidays);
			strReportLines.AppendLine(firstString + secondString);
			strReportLines.AppendLine(this.ResourceString(("904")));

			if (totalHolidays > 0)
			{
				int counter = 1;
				foreach (UnitHolidayServiceModel holiday in this.ServiceModel.Holidays)
				{
					DateTime holidayDt = Convert.ToDateTime(holiday.Holiday);
					// The counter becomes a two-digit, zero-padded number in a four-character
					// column, so 1 becomes "01  ". Holiday names are cut to at most 50 characters.
					string left = counter.ToString().PadLeft(2, '0').PadRight(4);
					string holidayList = holiday.HolidayName.Substring(0, Math.Min(50, holiday.HolidayName.Length));
					string rightString = left + holidayDt.ToString("MMM dd, yyyy") + SPACES_2 + holidayList;
					strReportLines.AppendLine(rightString);
					counter++;
				}
			}
		}

		private void AddOutputs(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1001")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			strReportLines.AppendLine(this.ResourceString(("1002")));
			strReportLines.AppendLine(this.ResourceString(("1003")));
			strReportLines.AppendLine(string.Empty);

			int totalRelay = this.ServiceModel.Relays.Count();
			foreach (UnitRelayServiceModel relay in this.ServiceModel.Relays)
			{
				// Relay names are padded or cut to exactly 50 characters so the columns after them
				// line up.
				string rSelectedName = relay.RelayName.PadRight(50);
				rSelectedName = rSelectedName.Substring(0, Math.Min(50, rSelectedName.Length));
				// An empty activation time prints "010". Other values are left-padded with zeros
				// to three digits, so "5" becomes "005".
				string activeMode = "010";
				if (!string.IsNullOrEmpty(relay.ActivationTime))
				{
					activeMode = relay.ActivationTime.PadLeft(3, '0');
				}
				string activeFunctions = rSelectedName + activeMode + new string(' ', 9);
				// Maps the type code to a label. Empty, "1", "2" and any code not listed all print
				// "Strike".
				switch (relay.Type)
				{
					case "":
						activeFunctions += "Strike";
						break;
					case "1":
						activeFunctions += "Strike";
						break;
					case "2":
						activeFunctions += "Strike";
						break;
					case "3":
						activeFunctions += "Shunt";
						break;
					case "4":
						activeFunctions += "CCTV";
						break;
					case "5":
						activeFunctions += "Alarm";
						break;
					case "6":
						activeFunctions += "Control";
						break;
					default:
						activeFunctions += "Strike";
						break;
				}
				strReportLines.AppendLine(activeFunctions);
			}
			strReportLines.AppendLine(string.Empty);
		}

		private void AddRelayGroups(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1101")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			strReportLines.AppendLine(this.ResourceString(("1102")));
			// Right-aligns the column header in a 50-character field, which matches the padded
			// group names below it.
			strReportLines.AppendLine(this.ResourceString(("1103")).PadLeft(50));
			foreach (UnitRelayGroupServiceModel relayGroup in this.ServiceModel.RelayGroups)
			{
				string rgName = relayGroup.RelayGroupName.PadRight(50);
				string relaySelected = relayGroup.RelaysSelected;
				string relaysSelected = string.Empty;
				// Empty selection prints all four columns as selected. Otherwise the first four
				// characters are read one by one, with "1" giving "X" and anything else "-", so
				// "1010" becomes "X  -  X  -  ". A shorter non-empty string makes Substring throw.
				if (string.IsNullOrEmpty(relaySelected))
				{
					relaysSelected = "X  X  X  X";
				}
				else
				{
					for (int counter = 0; counter < 4; counter++)
					{
						if (relaySelected.Substring(counter, 1) == "1")
						{
							relaysSelected += "X  ";
						}
						else
						{
							relaysSelected += "-  ";
						}
					}
				}
				strReportLines.AppendLine(rgName + relaysSelected);
			}
		}

		private void AddInputs(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1201")));
			strReportLines.AppendLine(SECTION_UNDERLINE);

			// With no doors, the section is just a blank line, and the postal-lock and auto-sensor
			// checks are skipped.
			if (this.ServiceModel.Doors.Any())
			{
				// The first pass lists the exit-device setting of every door, and the second pass
				// lists the door-contact setting. The counter restarts at 1 for each pass so the
				// doors are numbered the same way in both lists.
				int counter = 0;
				foreach (UnitDoorServiceModel door in this.ServiceModel.Doors)
				{
					UnitDoorServiceModel tempDoor = door;
					counter++;
					this.AddDoorInfo(tempDoor.ExitDevice, tempDoor, counter,
						ResourceString("1202"), ResourceString("1203"), strReportLines);
				}

				strReportLines.AppendLine(string.Empty);

				counter = 0;
				foreach (UnitDoorServiceModel door in this.ServiceModel.Doors)
				{
					UnitDoorServiceModel tempDoor = door;
					counter++;
					this.AddDoorInfo(tempDoor.DoorContact, tempDoor, counter,
						ResourceString("1205"), ResourceString("1206"), strReportLines);
				}

				// Only the first door flagged with the exact string "True" is reported. Door id
				// "0" prints a fixed label, and any other id prints the door name padded to 40
				// characters.
				var postalLockExists = this.ServiceModel.Doors.Where(d => d.PostalLock == "True");
				if (postalLockExists.Any())
				{
					strReportLines.AppendLine(string.Empty);
					var door = postalLockExists.First();
					if (door.DoorId == "0")
					{
						strReportLines.AppendLine(ResourceString("1208"));
					}
					else
					{
						strReportLines.AppendLine(ResourceString("1209")
						.Replace("%", door.DoorName.PadRight(40)));
					}
				}

				// Works the same way as the postal-lock check, but uses the first relay group
				// whose AutoSensor is "True".
				var autoSensorExists = this.ServiceModel.RelayGroups.Where(g => g.AutoSensor == "True");
				if (autoSensorExists.Any())
				{
					strReportLines.AppendLine(string.Empty);
					var rg = autoSensorExists.First();
					if (rg.RelayGroupId == "0")
					{
						strReportLines.AppendLine(ResourceString("1210"));
					}
					else
					{
						strReportLines.AppendLine(ResourceString("1211")
						.Replace("%", rg.RelayGroupName.PadRight(40)));
					}
					strReportLines.AppendLine(string.Empty);
				}
			}
			else
			{
				strReportLines.AppendLine(string.Empty);
			}
		}

		/// <summary>
		/// Writes one input line for a door. The check value decides the text: "-1" refers to the
		/// door itself, "0" means not in use, and any other value is treated as a relay group id.
		/// </summary>
		private void AddDoorInfo(string checkValue, UnitDoorServiceModel door, int counter,
			string deviceOrContact, string notInUse, StringBuilder strReportLines)
		{
			// Replaces "%" with the door number and a trailing space, so counter 2 gives "2 ".
			string activeState = deviceOrContact.Replace("%", counter + " ");
			if (checkValue == "-1")
			{
				activeState += ResourceString("1204")
					.Replace("%", door.DoorName.Substring(0, Math.Min(40, door.DoorName.Length)));
			}
			else if (checkValue == "0")
			{
				// Replaces the line built so far, so the not-in-use label stands alone.
				activeState = notInUse.Replace("%", counter.ToString());
			}
			else
			{
				// If no relay group matches the id, the name is empty and the label is printed
				// without a name.
				string rgName = this.UnitRelayGroupName(this.ServiceModel.UnitKey, checkValue);
				activeState += ResourceString("1207").Replace("%", rgName.Substring(0, Math.Min(40, rgName.Length)));
			}
			strReportLines.AppendLine(activeState);
		}

		private void AddDevices(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1301")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1302")));
			strReportLines.AppendLine(this.ResourceString(("1303")));
			strReportLines.AppendLine(string.Empty);
			// The counter marks the first module. That module always shows "-" as its type and "1"
			// as its door, whatever its own fields hold.
			int counter = 0;
			foreach (AccessoryModuleServiceModel accMod in this.ServiceModel.Modules)
			{
				// Module names are padded or cut to 30 characters, followed by two spaces, the
				// module id and seven spaces.
				string name = accMod.ModuleName.PadRight(30).Substring(0, 30) + SPACES_2;
				name = name + accMod.ModuleId + new string(' ', 7);

				if (counter == 0)
				{
					name = name + "-" + new string(' ', 5);
				}
				else
				{
					string modType = accMod.ModuleType.ToUpper();
					if (modType.StartsWith("W"))
					{
						name += "W";
					}
					else if (modType.StartsWith("R"))
					{
						name += "R";
					}
					else
					{
						name += "-";
					}
					name += new string(' ', 5);
				}

				// Every anti-passback entry is padded to 15 characters: "timed" plus 10 spaces,
				// "true(entry)" plus 4, "true(exit)" plus 5, and "----" plus 11. This keeps the
				// door column aligned. The entry and exit forms are used only for type codes
				// starting with "W".
				if (accMod.AntiPassBackType != "0")
				{
					string modType = accMod.ModuleType.ToUpper();
					if (modType.StartsWith("W"))
					{
						if (accMod.AntiPassBackType == "1")
						{
							name = name + "timed" + new string(' ', 10);
						}
						else if (accMod.AntiPassBackType == "2")
						{
							name = name + "true(entry)" + new string(' ', 4);
						}
						else
						{
							name = name + "true(exit)" + new string(' ', 5);
						}
					}
					else if (modType.StartsWith("R"))
					{
						if (accMod.AntiPassBackType == "1")
						{
							name = name + "timed" + new string(' ', 10);
						}
						else
						{
							name = name + "----" + new string(' ', 11);
						}
					}
					else
					{
						name = name + "----" + new string(' ', 11);
					}
				}
				else
				{
					name = name + "----" + new string(' ', 11);
				}
				string doorID = string.Empty;
				if (counter == 0)
				{
					doorID = "1";
				}
				else
				{
					// Uses the id of the first door whose AccModuleNames contains the module id as
					// a substring. "-" is shown when no door matches.
					doorID = "-";
					foreach (var unitDoor in this.ServiceModel.Doors)
					{
						if (!string.IsNullOrEmpty(unitDoor.AccModuleNames) &&
							unitDoor.AccModuleNames.Contains(accMod.ModuleId))
						{
							doorID = unitDoor.DoorId;
							break;
						}
					}
				}
				name += doorID;
				counter++;
				strReportLines.AppendLine(name);
			}
		}

		/// <summary>
		/// Writes three tables over the same door list. Each row starts with the door name padded
		/// or cut to 30 characters.
		/// </summary>
		private void AddDoors(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1401")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			strReportLines.AppendLine(this.ResourceString(("1402")));
			foreach (var door in this.ServiceModel.Doors)
			{
				var tempDoor = door;
				string name = tempDoor.DoorName.PadRight(30).Substring(0, 30) + SPACES_2;
				// Shows the relay group that matches both this unit's key and the door's group id,
				// or nothing if none matches.
				string rgName = this.UnitRelayGroupName(this.ServiceModel.UnitKey, tempDoor.RelayGroupId);
				strReportLines.AppendLine(name + rgName);
			}
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1403")));
			foreach (var door in this.ServiceModel.Doors)
			{
				var tempDoor = door;
				string name = tempDoor.DoorName.PadRight(30).Substring(0, 30) + SPACES_2;
				// Each schedule column is exactly 20 characters wide, and is blank when the id is
				// empty or matches no schedule.
				string schName = this.GetScheduleName(tempDoor.ScheduleId, tempDoor.UnitKey, 20);
				string uSchName = this.GetScheduleName(tempDoor.UnlockScheduleId, tempDoor.UnitKey, 20);
				strReportLines.AppendLine(name + schName + uSchName);
			}
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1404")));
			strReportLines.AppendLine(this.ResourceString(("1405")));

			int doorCounter = 0;
			foreach (var door in this.ServiceModel.Doors)
			{
				var tempDoor = door;
				string name = tempDoor.DoorName.PadRight(30).Substring(0, 30) + SPACES_2;
				// The exit-device and door-contact columns show "X" only for the exact string
				// "True".
				if (tempDoor.ExitDevice == "True")
				{
					name += "X";
				}
				else
				{
					name += "-";
				}
				name += new string(' ', 5);
				if (tempDoor.DoorContact == "True")
				{
					name += "X";
				}
				else
				{
					name += "-";
				}
				name = name + new string(' ', 5) + "|  ";
				// Compares the whole AccModuleNames string with "0" to "4", so at most one column
				// gets "X". A value such as "12" marks none of them.
				if (!string.IsNullOrEmpty(tempDoor.AccModuleNames))
				{
					name = name + ((tempDoor.AccModuleNames == "0" ? "X" : "-")) + SPACES_2;
					name = name + ((tempDoor.AccModuleNames == "1" ? "X" : "-")) + SPACES_2;
					name = name + ((tempDoor.AccModuleNames == "2" ? "X" : "-")) + SPACES_2;
					name = name + ((tempDoor.AccModuleNames == "3" ? "X" : "-")) + SPACES_2;
					name = name + ((tempDoor.AccModuleNames == "4" ? "X" : "-")) + SPACES_2;
				}
				else
				{
					// When no modules are listed, the first door gets "X" in the first column and
					// every later door shows only dashes.
					if (doorCounter == 0)
					{
						name += string.Format("{0}  -  -  -  -  ", "X");
					}
					else
					{
						name += string.Format("{0}  -  -  -  -  ", "-");
					}
				}
				strReportLines.AppendLine(name);
				doorCounter++;
			}
		}

		/// <summary>
		/// Writes one alarm block. If the enable flag is exactly "False", only the disabled label
		/// is printed. Otherwise the full or partial label is printed, chosen by whether the full
		/// flag is exactly "False", followed by the relay group line.
		/// </summary>
		private void AddAlarmInfo(StringBuilder strReportLines, AlarmServiceModel alarm, string enableAlarm, string full,
								  string heldForceOrStrike, string firstResource, string secondResource, string thirdResource)
		{
			if (enableAlarm == "False")
			{
				strReportLines.AppendLine(firstResource);
			}
			else
			{
				if (full != "False")
				{
					strReportLines.AppendLine(secondResource);
				}
				else
				{
					strReportLines.AppendLine(thirdResource);
				}
				if (string.IsNullOrEmpty(heldForceOrStrike))
				{
					strReportLines.AppendLine(this.ResourceString("1511").Replace("%", "<None>"));
				}
				else
				{
					// The group name is padded or cut to exactly 50 characters. An id with no
					// matching group gives 50 spaces.
					strReportLines.AppendLine(this.ResourceString("1511")
						.Replace("%", this.UnitRelayGroupName(alarm.UnitKey, heldForceOrStrike)
						.PadRight(50).Substring(0, 50)));
				}
			}
		}

		/// <summary>
		/// Writes only the section heading and underline.
		/// </summary>
		private void AddResidentDetails(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1601")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
		}

		private void AddAlarms(StringBuilder strReportLines)
		{
			strReportLines.AppendLine(string.Empty);
			strReportLines.AppendLine(this.ResourceString(("1501")));
			strReportLines.AppendLine(SECTION_UNDERLINE);
			// Only the first alarm record is used. When there is none, all three alarm types print
			// their disabled labels.
			var alarm = this.ServiceModel.Alarms.FirstOrDefault();
			if (alarm == null)
			{
				strReportLines.AppendLine(this.ResourceString(("1502")));
				strReportLines.AppendLine(this.ResourceString(("1505")));
				strReportLines.AppendLine(this.ResourceString(("1508")));
			}
			else
			{
				// All three blocks use the same alarm record, each with its own enable flag, full
				// flag and relay group id.
				this.AddAlarmInfo(strReportLines, alarm, alarm.EnableAlarm1, alarm.Full1, alarm.DoorHeldOpen,
					this.ResourceString(("1502")), this.ResourceString(("1503")), this.ResourceString(("1504")));
				strReportLines.AppendLine(string.Empty);
				this.AddAlarmInfo(strReportLines, alarm, alarm.EnableAlarm2, alarm.Full2, alarm.ForceDoorOpen,
					this.ResourceString(("1505")), this.ResourceString(("1506")), this.ResourceString(("1507")));
				strReportLines.AppendLine(string.Empty);
				this.AddAlarmInfo(strReportLines, alarm, alarm.EnableAlarm3, alarm.Full3, alarm.StrikesAndOutAlarm,
					this.ResourceString(("1508")), this.ResourceString(("1509")), this.ResourceString(("1510")));
				strReportLines.AppendLine(string.Empty);
			}
		}

		/// <summary>
		/// Always returns a string exactly as long as the length argument: the matched name padded
		/// or cut to that length, or spaces when nothing matches.
		/// </summary>
		private string GetScheduleName(string scheduleId, string unitKey, int length)
		{
			if (string.IsNullOrEmpty(scheduleId))
			{
				return new string(' ', length);
			}
			// Matches on both the schedule id and the unit key, so a schedule with the same id
			// from another unit is not used.
			var sch = this.ServiceModel.Schedules.FirstOrDefault(s =>
				s.ScheduleId == scheduleId &&
				s.UnitKey == unitKey);
			if (sch != null)
			{
				return sch.ScheduleName.PadRight(length).Substring(0, length);
			}
			return new string(' ', length);
		}

		/// <summary>
		/// Returns the name of the first group that matches both the unit key and the group id, or
		/// an empty string when none does.
		/// </summary>
		private string UnitRelayGroupName(string unitKey, string relayGroupId)
		{
			var relayGroup = this.ServiceModel.RelayGroups.FirstOrDefault(r =>
				r.UnitKey == unitKey &&
				r.RelayGroupId == relayGroupId);
			if (relayGroup != null)
			{
				return relayGroup.RelayGroupName;
			}
			return string.Empty;
		}

		/// <summary>
		/// Builds three rows, one for each interval. The three rows are joined with "\n" rather
		/// than Environment.NewLine.
		/// </summary>
		private string ScheduleToString(ScheduleServiceModel schedule)
		{
			string strSchedule = string.Empty;
			string id = schedule.ScheduleId;
			string name = schedule.ScheduleName;
			for (int counter = 1; counter < 4; counter++)
			{
				string scheduleID = counter.ToString();

				// Empty times print "--:--". Other values are parsed with Convert.ToDateTime and
				// shown as 24-hour "HH:mm", so "2:30 PM" becomes "14:30".
				string start = this.GetScheduleValue(counter, 0, schedule);
				if (string.IsNullOrEmpty(start))
				{
					start = "--:--";
				}
				else
				{
					start = Convert.ToDateTime(start).ToString("HH:mm");
				}

				string finish = this.GetScheduleValue(counter, 1, schedule);
				if (string.IsNullOrEmpty(finish))
				{
					finish = "--:--";
				}
				else
				{
					finish = Convert.ToDateTime(finish).ToString("HH:mm");
				}

				string days = this.GetScheduleValue(counter, 2, schedule);
				string strDays = string.Empty;
				// Checks for each weekday digit "1" to "7" in the days string. For example, "135"
				// gives X, -, X, -, X, -, - in three-character columns.
				strDays = this.GetXorDash(days, "1");
				strDays += this.GetXorDash(days, "2");
				strDays += this.GetXorDash(days, "3");
				strDays += this.GetXorDash(days, "4");
				strDays += this.GetXorDash(days, "5");
				strDays += this.GetXorDash(days, "6");
				strDays += this.GetXorDash(days, "7");

				string holiday = this.GetScheduleValue(counter, 3, schedule);
				// Only "-1" marks the holiday column with "x". Any other value, including empty,
				// shows "-".
				if (holiday != "-1")
				{
					strDays += "-".PadRight(3);
				}
				else
				{
					strDays += "x".PadRight(3);
				}

				strSchedule = strSchedule + id.PadRight(3)
												+ scheduleID.PadRight(3)
												+ start.PadRight(1)
												+ finish.PadRight(1)
												+ strDays
												+ name
												+ "\n";
			}
			return strSchedule;
		}

		/// <summary>
		/// Returns "X" if the digit appears anywhere in the string and "-" if it does not, each
		/// padded to three characters.
		/// </summary>
		private string GetXorDash(string strDays, string indexOfChar)
		{
			if (strDays.IndexOf(indexOfChar) == -1)
			{
				return "-".PadRight(3);
			}
			return "X".PadRight(3);
		}

		/// <summary>
		/// Maps the interval number (1 to 3) and the field (0 for start, 1 for end, 2 for days, 3
		/// for holidays) to a property of the schedule. Any other combination returns an empty
		/// string.
		/// </summary>
		private string GetScheduleValue(int counter, int type, ScheduleServiceModel schedule)
		{
			if (counter == 1)
			{
				if (type == 0)
				{
					return schedule.StartTime1;
				}
				if (type == 1)
				{
					return schedule.EndTime1;
				}
				if (type == 2)
				{
					return schedule.Days1;
				}
				if (type == 3)
				{
					return schedule.Holidays1;
				}
			}
			else if (counter == 2)
			{
				if (type == 0)
				{
					return schedule.StartTime2;
				}
				if (type == 1)
				{
					return schedule.EndTime2;
				}
				if (type == 2)
				{
					return schedule.Days2;
				}
				if (type == 3)
				{
					return schedule.Holidays2;
				}
			}
			else if (counter == 3)
			{
				if (type == 0)
				{
					return schedule.StartTime3;
				}
				if (type == 1)
				{
					return schedule.EndTime3;
				}
				if (type == 2)
				{
					return schedule.Days3;
				}
				if (type == 3)
				{
					return schedule.Holidays3;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns a 30-element array holding one character string for each position of the input.
		/// Positions past the input's length stay null, and an input longer than 30 characters
		/// throws IndexOutOfRangeException.
		/// </summary>
		private string[] StringToArray(string strToArray)
		{
			string[] items = new string[30];
			for (int counter = 0; counter <= strToArray.Length - 1; counter++)
			{
				items[counter] = strToArray.Substring(counter, 1);
			}
			return items;
		}

		#endregion Helpers


		#region UnitReportViewModel Properties

		/// <summary>
		/// Raises a change notification only when a different instance is assigned. The section
		/// writers read this model each time LoadReport runs.
		/// </summary>
		public UnitReportServiceModel ServiceModel
		{
			get { return _serviceModel; }
			set
			{
				if (_serviceModel == value) return;
				_serviceModel = value;
				RaisePropertyChanged("ServiceModel");
			}
		}

		public string ReportText
		{
			get { return _reportText; }
			set
			{
				// Uses ordinal comparison so a notification is raised only when the text actually
				// changes.
				if (String.Equals(_reportText, value, StringComparison.Ordinal)) return;
				_reportText = value;
				RaisePropertyChanged("ReportText");
			}
		}

		#endregion UnitReportViewModel Properties
	}
}
