/*
 * Builds report data for one unit from many repositories, such as unit details, directory codes,
 * assigned and unassigned credentials, tenants, transactions and selection-field headers. Every
 * public method opens the repositories it needs from the stored connection string inside nested
 * using blocks, reads rows, joins or filters them in memory, and maps them into service or view
 * models before the repositories are disposed. The repository fields are shared instance state:
 * each method assigns a new instance to the field and disposes it at the end of its block, so a
 * field only holds a usable repository while its method runs. Directory-code and entry-code values
 * are left-padded with zeros to a width taken from the unit settings, with 3 as the fallback.
 * Selection-field display names are adjusted by a shared private helper.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using RalviTo.Repo.Access;
using RalviTo.Model;
using MileNo.ServiceModels;
using MileNo.ViewModels.Reports;
using System.Data;
using RalviTo.Utilities;
using RalviTo;
using System.Windows;

namespace MileNo.Providers
{
    /// <summary>
    /// Turns database rows for a unit into report models; an instance needs only a connection
    /// string and creates and disposes a fresh repository for each call.
    /// </summary>
    public class ReportProvider
    {
        /// <summary>
        /// Field <see cref="_connectionString"/> to hold valule for <see cref="ConnectionString"/>.
        /// </summary>
        private string _connectionString;

        /// <summary>
        /// Field <see cref="_unitRepository"/> to hold <see cref="UnitRepository"/> instance.
        /// </summary>
        private UnitRepository _unitRepository;

        /// <summary>
        /// Field <see cref="_settingsRepository"/> to hold <see cref="UnitSettingsRepository"/> instance.
        /// </summary>
        private UnitSettingsRepository _settingsRepository;

        /// <summary>
        /// Field <see cref="_memberRepository"/> to hold <see cref="UnitGroupMemberRepository"/> instance.
        /// </summary>
        private UnitGroupMemberRepository _memberRepository;

        /// <summary>
        /// Field <see cref="_bankRepository"/> to hold <see cref="CredentialBankRepository"/> instance.
        /// </summary>
        private CredentialBankRepository _bankRepository;

        /// <summary>
        /// Field <see cref="_codeRepository"/> to hold <see cref="DirectoryCodeRepository"/> instance.
        /// </summary>
        private DirectoryCodeRepository _codeRepository;

        /// <summary>
        /// Field <see cref="_tenantSelectionRepository"/> to hold <see cref="TenantSelectionFieldRepository"/> instance.
        /// </summary>
        private TenantSelectionFieldRepository _tenantSelectionRepository;

        /// <summary>
        /// Field <see cref="_tenantRepository"/> to hold <see cref="TenantRepository"/> instance.
        /// </summary>
        private TenantRepository _tenantRepository;

        /// <summary>
        /// Field <see cref="_timeZoneRepository"/> to hold <see cref="ScheduleRepository"/> instance
        /// </summary>
        private ScheduleRepository _timeZoneRepository;

        /// <summary>
        /// The <see cref="_holidayRepository"/> to hold <see cref="HolidayRepository"/> instance
        /// </summary>
        private HolidayRepository _holidayRepository;

        /// <summary>
        /// <see cref="_relayRepository"/> to hold <see cref="RelayRepository"/> instance
        /// </summary>
        private RelayRepository _relayRepository;

        /// <summary>
        /// <see cref="_relayGroupRepository"/> to hold <see cref="RelayGroupRepository"/> instance.
        /// </summary>
        private RelayGroupRepository _relayGroupRepository;

        /// <summary>
        /// <see cref="_doorRepository"/> to hold <see cref="DoorRepository"/> instance.
        /// </summary>
        private DoorRepository _doorRepository;

        /// <summary>
        /// <see cref="_accessoryModuleRepository"/> to hold <see cref="AccessoryModuleRepository"/> instance
        /// </summary>
        private AccessoryModuleRepository _accessoryModuleRepository;

        /// <summary>
        /// <see cref="_alarmRepository"/> to hold <see cref="AlarmRepository"/> instance
        /// </summary>
        private AlarmRepository _alarmRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportProvider"/> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public ReportProvider(string connection)
        {
            // A null or empty string is rejected here, so every later repository is built from a
            // non-empty connection string.
            if (string.IsNullOrEmpty(connection))
                throw new NullReferenceException("Connection cannot be null or empty!");

            _connectionString = connection;
        }

        /// <summary>
        /// Gets <see cref="UnitReportServiceModel"/> instance for the given unit.
        /// </summary>
        /// <param name="unitKey">The unit key.</param>
        /// <returns></returns>
        public UnitReportServiceModel GetUnitReportByUnitId(object unitKey)
        {
            // The key is checked before any repository is opened; it is then compared as a string
            // through ToString().
            if (unitKey == null)
                throw new NullReferenceException("unitKey cannnot be null!");

            List<UnitReportServiceModel> units = new List<UnitReportServiceModel>();
            string key = unitKey.ToString();

            // Ten repositories are nested so that all of them stay open until the join below has
            // built the model, and are disposed in reverse order when the block ends.
            using (_unitRepository = new UnitRepository(_connectionString))
            {
                using (_settingsRepository = new UnitSettingsRepository(_connectionString))
                {
                    using (_memberRepository = new UnitGroupMemberRepository(_connectionString))
                    {
                        using (_timeZoneRepository = new ScheduleRepository(_connectionString))
                        {
                            using (_holidayRepository = new HolidayRepository(_connectionString))
                            {
                                using (_relayRepository = new RelayRepository(_connectionString))
                                {
                                    using (_relayGroupRepository = new RelayGroupRepository(_connectionString))
                                    {
                                        using (_doorRepository = new DoorRepository(_connectionString))
                                        {
                                            using (_accessoryModuleRepository = new AccessoryModuleRepository(_connectionString))
                                            {
                                                using (_alarmRepository = new AlarmRepository(_connectionString))
                                                {
                                                    // All units and all settings are loaded unfiltered;
                                                    // the unit filter is applied in memory by the join
                                                    // further down.
                                                    ICollection<Unit> allUnits = _unitRepository.GetUnits();
                                                    ICollection<UnitSetting> allSettings = _settingsRepository.GetUnitSettings();

                                                    // Schedules, holidays, relays, relay groups, alarms,
                                                    // accessory modules and doors are each read in full
                                                    // and then narrowed to rows whose UnitKey equals the
                                                    // string form of unitKey.
                                                    List<Schedule> schedules =
                                                        _timeZoneRepository.GetSchedules().Where(s => s.UnitKey == key)
                                                                                          .ToList();

                                                    List<UnitHoliday> holidays =
                                                        _holidayRepository.GetHolidays().Where(h => h.UnitKey == key)
                                                                                        .ToList();

                                                    List<UnitRelay> unitRelays =
                                                        _relayRepository.GetRelays().Where(r => r.UnitKey == key)
                                                                                      .ToList();

                                                    // Group members are the one list fetched by unit id
                                                    // in the repository call itself, not filtered here.
                                                    List<UnitGroupMember> groupMembers = _memberRepository.GetUnitGroupMembersByUnitId(key).ToList();

                                                    List<UnitRelayGroup> relayGroups =
                                                        _relayGroupRepository.GetRelayGroups().Where(r => r.UnitKey == key)
                                                                                              .ToList();

                                                    List<Alarm> alarms =
                                                        _alarmRepository.GetAlarms().Where(a => a.UnitKey == key)
                                                                                    .ToList();

                                                    List<AccessoryModule> accessoryModules =
                                                        _accessoryModuleRepository.GetAccessoryModules()
                                                                                  .Where(a => a.UnitKey == key)
                                                                                  .ToList();

                                                    // Doors are the only list given an order, ascending
                                                    // by DoorId, before it is handed to the mapper.
                                                    List<UnitDoor> doors = _doorRepository.GetDoors()
                                                                                          .Where(d => d.UnitKey == key)
                                                                                          .OrderBy(d => d.DoorId)
                                                                                          .ToList();

                                                    // The matching unit is inner-joined to the settings
                                                    // rows with the same UnitKey, so a unit without
                                                    // settings yields no model, and one with two
                                                    // settings rows yields two models that share the
                                                    // same child lists.
                                                    units = (allUnits.Where(u => u.UnitKey.Equals(key)).Join(allSettings,
                                                            u => u.UnitKey,
                                                            s => s.UnitKey,
                                                            (u, s) => UnitReportServiceModel.Map(u, s, groupMembers, schedules, holidays, unitRelays, relayGroups, doors, alarms, accessoryModules))).ToList();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // First() throws InvalidOperationException when no unit with settings matched the key;
            // with several matches it returns the first one the join produced.
            return units.First();
        }

        /// <summary>
        /// Gets all directory codes for tenant.
        /// </summary>
        /// <param name="unitKey">The unit key.</param>
        /// <param name="paramWithWhereClause">The param with where clause.</param>
        /// <returns></returns>
        public DirectoryCodeReportViewModel GetDirectoryCodeReport(string unitKey, ParamWithWhereClause paramWithWhereClause)
        {
            // Starts empty and is replaced by the mapped rows; it is what gets padded and wrapped
            // in the view model.
            List<DirectoryCodeServiceModel> models = new List<DirectoryCodeServiceModel>();

            using (_settingsRepository = new UnitSettingsRepository(_connectionString))
            {
                using (_codeRepository = new DirectoryCodeRepository(_connectionString))
                {
                    // The where-clause object is passed through to the repository, which does the
                    // tenant filtering; this method only maps and pads the result.
                    ICollection<DirectoryCodes> dirCodes = _codeRepository.GetTenantDirectoryCodes(unitKey, paramWithWhereClause);

                    models = dirCodes.Select(DirectoryCodeServiceModel.Map)
                                     .ToList();

                    // Settings for this unit supply the directory-code width; they are read while
                    // the settings repository is still open.
                    UnitSettingsReportServiceModel settings = UnitSettingsReportServiceModel.Map(_settingsRepository.GetUnitSettings(unitKey));

                    int maxDirLen;
                    // A width that is missing or not an integer falls back to 3, so every code is
                    // padded at least to three digits.
                    if (!int.TryParse(settings.MaxDigitsDirectoryCode, out maxDirLen))
                        maxDirLen = 3;

                    // PadLeft only lengthens: with width 4, "42" becomes "0042", while "12345"
                    // stays unchanged because it is already longer than the width.
                    models.ForEach(r => r.DirectoryCode = r.DirectoryCode.PadLeft(maxDirLen, '0'));

                }
            }

            // The padded models are wrapped in the report view model after both repositories have
            // been disposed.
            return new DirectoryCodeReportViewModel(models);
        }

        /// <summary>
        /// Gets all insert directory codes report for tenant.
        /// </summary>
        /// <param name="unitKey">The unit key.</param>
        /// <returns></returns>
        /// <exception cref="System.NullReferenceException">unitKey cannot be null!</exception>
        public DirectoryCodeInsertReportViewModel GetDirectoryCodeInsertReport(object unitKey)
        {
            // Checked up front because ToString() is called on the key next.
            if (unitKey == null)
                throw new NullReferenceException("unitKey cannot be null!");

            List<DirectoryCodeServiceModel> models = new List<DirectoryCodeServiceModel>();
            string key = unitKey.ToString();
            // Declared outside the using blocks so the mapped settings stay available for padding
            // and for the view model after the repositories are disposed.
            UnitSettingsReportServiceModel settings;

            using (_settingsRepository = new UnitSettingsRepository(_connectionString))
            {
                using (_codeRepository = new DirectoryCodeRepository(_connectionString))
                {
                    // Takes the plain string key, unlike the tenant report, which also passes a
                    // where-clause object.
                    ICollection<DirectoryCodes> dirCodes = _codeRepository.GetInsertDirectoryCodes(key);

                    settings = UnitSettingsReportServiceModel.Map(_settingsRepository.GetUnitSettings(key));

                    models = dirCodes.Select(DirectoryCodeServiceModel.Map)
                                     .ToList();
                }
            }

            // Same width rule as the tenant directory-code report: an unparsable value gives 3,
            // for example "5" turns "7" into "00007".
            int maxDirLen;
            if (!int.TryParse(settings.MaxDigitsDirectoryCode, out maxDirLen))
                maxDirLen = 3;

            // Padding runs on the already mapped models, so the repository rows are not touched.
            models.ForEach(r => r.DirectoryCode = r.DirectoryCode.PadLeft(maxDirLen, '0'));

            // Unlike the tenant directory-code report, this view model also receives the settings
            // object.
            return new DirectoryCodeInsertReportViewModel(models, settings);
        }

        /// <summary>
        /// Gets assigned credential report for given unit.
        /// </summary>
        /// <param name="unitKey">The unit key.</param>
        /// <param name="additionalWhereClause">Additional where clause.</param>
        /// <returns></returns>
        public ICollection<AssignedCredentialReportServiceModel> GetAssignedCredentialReport(object unitKey, ParamWithWhereClause additionalWhereClause = null)
        {
            // Replaced by the query result inside the using blocks and returned after both
            // repositories are disposed.
            List<AssignedCredentialReportServiceModel> coll = new List<AssignedCredentialReportServiceModel>();

            using (_bankRepository = new CredentialBankRepository(_connectionString))
            {
                using (_tenantRepository = new TenantRepository(_connectionString))
                {
                    // There is no null check here, so a null unitKey throws NullReferenceException
                    // on ToString() after the repositories have been opened.
                    string key = unitKey.ToString();
                    // The true argument and the optional where clause are passed to the bank
                    // repository, which decides which banks come back.
                    List<CredentialBank> banks = _bankRepository.GetCredentialBanks(key, true, additionalWhereClause).ToList();
                    // Tenants for the same unit are loaded once and reused for every bank in the
                    // cross product below.
                    List<Tenant> tenants = _tenantRepository.GetTenants(key).ToList();

                    // Every bank is paired with every tenant and a pair is kept when the bank RID
                    // equals either tenant credential id, converted through
                    // DataRowHelper.ToValueOrDefault<int>, and the bank belongs to this unit. One
                    // bank referenced by two tenants therefore gives two rows, one per tenant.
                    coll = banks.SelectMany(b => tenants, (b,
                                                                  t) => new
                                                                  {
                                                                      b,
                                                                      t
                                                                  })
                                                                    .Where(a => (a.b.RID == DataRowHelper.ToValueOrDefault<int>(a.t.CredentialID1)
                                                                                ||
                                                                                a.b.RID == DataRowHelper.ToValueOrDefault<int>(a.t.CredentialID2))
                                                                                &&
                                                                                a.b.UnitKey.Equals(key))
                                                                    .Select(a => AssignedCredentialReportServiceModel.Map(a.b, a.t))
                                                                    .ToList();
                }
            }

            // The list holds one model per matching bank and tenant pair and is empty when nothing
            // matched.
            return coll;
        }

        /// <summary>
        /// Gets the tenant report.
        /// </summary>
        /// <param name="unitKey">The unit key.</param>
        /// <param name="paramWithWhereClause">The param with where clause.</param>
        /// <returns></returns>
        public TenantReportViewModel GetTenantReport(string unitKey, ParamWithWhereClause paramWithWhereClause)
        {
            // Six repositories stay open for the whole method because the return happens inside
            // the innermost block.
            using (_tenantRepository = new TenantRepository(_connectionString))
            {
                using (_tenantSelectionRepository = new TenantSelectionFieldRepository(_connectionString))
                {
                    using (UserDefiniedFieldsRepository userDefRepo = new UserDefiniedFieldsRepository(_connectionString))
                    {
                        using (_bankRepository = new CredentialBankRepository(_connectionString))
                        {
                            using (_settingsRepository = new UnitSettingsRepository(_connectionString))
                            {
                                using (TenantGroupRepository groupRepository = new TenantGroupRepository(_connectionString))
                                {
                                    // Settings for the requested unit give the entry-code width
                                    // used at the end of the tenant loop.
                                    UnitSettingsReportServiceModel settings = UnitSettingsReportServiceModel.Map(_settingsRepository.GetUnitSettings(unitKey));

                                    int maxDigEntryCode;
                                    // The same fallback of 3 applies when MaxDigitsEntryCode does
                                    // not parse as an integer.
                                    if (!int.TryParse(settings.MaxDigitsEntryCode, out maxDigEntryCode))
                                        maxDigEntryCode = 3;

                                    //groups and credentials

                                    List<TenantGroup> groups = groupRepository.GetGroups(unitKey).ToList();
                                    // Exactly one group is expected to be flagged with the string
                                    // "True"; First throws InvalidOperationException if none is,
                                    // so the report cannot be built for a unit without such a
                                    // group.
                                    string unAssigendGroupId = groups.First(g => g.IsGroupZero == "True").RID;
                                    // Banks are read without the extra arguments used by the
                                    // credential reports and serve only as a lookup for the
                                    // credential labels below.
                                    List<CredentialBank> banks = _bankRepository.GetCredentialBanks(unitKey).ToList();

                                    // Tenants come with their directory codes, filtered by the
                                    // caller's where-clause object, and are mapped to view models
                                    // that this loop then rewrites in place.
                                    List<TenantViewModel> tenants = _tenantRepository.GetTenantsWithDirectoryCodes(unitKey,
                                        paramWithWhereClause).Select(TenantViewModel.Map).ToList();

                                    //setting group name IF unassigned and Get Credential Types
                                    foreach (TenantViewModel tenant in tenants)
                                    {
                                        // GroupID is overwritten with display text, so after the
                                        // loop it holds either "Unassigned" or a group name, not
                                        // an id.
                                        if (tenant.GroupID == unAssigendGroupId)
                                            tenant.GroupID = "Unassigned";
                                        else
                                        {
                                            // A group id with no matching group is left as the raw
                                            // id.
                                            TenantGroup group = groups.FirstOrDefault(g => g.RID == tenant.GroupID);

                                            if (group != null)
                                            {
                                                tenant.GroupID = group.GroupName;
                                            }
                                        }


                                        // Null, empty or "0" means no credential and is shown as
                                        // "<None>"; any other value must be an integer string or
                                        // Convert.ToInt32 throws FormatException.
                                        if (!string.IsNullOrEmpty(tenant.CredentialID1) && tenant.CredentialID1 != "0")
                                        {
                                            int cred1Id = Convert.ToInt32(tenant.CredentialID1);

                                            // When no bank has this RID, CredentialID1 keeps its
                                            // numeric text; otherwise it becomes the type name, "
                                            // - " and the PIN number.
                                            CredentialBank bank = banks.FirstOrDefault(c => c.RID == cred1Id);

                                            if (bank != null)
                                            {
                                                // The numeric credential type is turned into text by
                                                // the static helper on CredentialBank.
                                                string typeName = CredentialBank.GetCredentialTypeName(bank.CredentialType);

                                                tenant.CredentialID1 = typeName + " - " + bank.PINNo;
                                            }
                                        }
                                        else
                                            tenant.CredentialID1 = "<None>";

                                        // The second credential follows the same rules as the
                                        // first: "<None>" for null, empty or "0", and the type
                                        // label when a bank matches.
                                        if (!string.IsNullOrEmpty(tenant.CredentialID2) && tenant.CredentialID2 != "0")
                                        {
                                            int credId = Convert.ToInt32(tenant.CredentialID2);

                                            CredentialBank bank = banks.FirstOrDefault(c => c.RID == credId);

                                            if (bank != null)
                                            {
                                                string typeName = CredentialBank.GetCredentialTypeName(bank.CredentialType);

                                                tenant.CredentialID2 = typeName + " - " + bank.PINNo;
                                            }
                                        }
                                        else
                                            tenant.CredentialID2 = "<None>";

                                        // Only non-empty entry codes are padded; for example, with
                                        // width 4, "12" becomes "0012".
                                        if (!string.IsNullOrEmpty(tenant.EntryCode))
                                            tenant.EntryCode = tenant.EntryCode.PadLeft(maxDigEntryCode, '0');
                                    }

                                    //User Defined Field
                                    UserDefinedField userDefinedField = userDefRepo.GetUserDefinedFields().FirstOrDefault();

                                    // Fields for the grid type "0" are read through the display
                                    // query, then renamed by the shared helper using the first
                                    // user-defined-field record, or null when there is none.
                                    List<TenantSelectionFieldServiceModel> selectionFields =
                                        _tenantSelectionRepository.GetTenantSelectionFieldsByGridTypeDisplay("0")
                                                                  .Select(TenantSelectionFieldServiceModel.Map)
                                                                  .ToList();

                                    // The helper is called with its default flag, so only the
                                    // user-defined field names are changed here.
                                    SetSelectionFieldNameDisplay(selectionFields,
                                                                 userDefinedField);

                                    // The view model receives the rewritten tenants and the
                                    // renamed field list together.
                                    TenantReportViewModel viewModel = new TenantReportViewModel(tenants, selectionFields);

                                    return viewModel;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the tenant selection fields.
        /// </summary>
        /// <returns></returns>
        public ICollection<TenantSelectionFieldServiceModel> GetTenantSelectionFields()
        {
            // The first user-defined-field record, if there is one, supplies custom names;
            // otherwise the helper uses its built-in defaults.
            using (UserDefiniedFieldsRepository userDefinedFieldsRepository = new UserDefiniedFieldsRepository(_connectionString))
            {
                using (_tenantSelectionRepository = new TenantSelectionFieldRepository(_connectionString))
                {
                    //User Defined Field
                    UserDefinedField userDefinedField = userDefinedFieldsRepository.GetUserDefinedFields().FirstOrDefault();

                    // Unlike the tenant report, this list uses GetTenantSelectionFieldsByGridType
                    // rather than the display variant, with the same "0" argument.
                    List<TenantSelectionFieldServiceModel> tenants =
                        _tenantSelectionRepository.GetTenantSelectionFieldsByGridType("0")
                                                  .Select(TenantSelectionFieldServiceModel.Map)
                                                  .ToList();

                    // Renaming happens while the repositories are still open, but it only touches
                    // the mapped models.
                    SetSelectionFieldNameDisplay(tenants,
                                                 userDefinedField);

                    return tenants;
                }
            }
        }

        /// <summary>
        /// Gets the directory code fields.
        /// </summary>
        /// <returns></returns>
        public ICollection<TenantSelectionFieldServiceModel> GetDirectoryCodeFields()
        {
            // Only one repository is needed because no user-defined-field record is read here.
            using (_tenantSelectionRepository = new TenantSelectionFieldRepository(_connectionString))
            {
                // Directory-code fields for "0" are mapped to the same service model as the tenant
                // selection fields.
                List<TenantSelectionFieldServiceModel> fields =
                        _tenantSelectionRepository.GetDirectoryCodeFields("0")
                                                  .Select(TenantSelectionFieldServiceModel.Map)
                                                  .ToList();

                // Passing null makes any "User Defined Field" entries take the default names.
                SetSelectionFieldNameDisplay(fields, null);

                return fields;
            }
        }

        /// <summary>
        /// Renames entries in place. A name starting with "User Defined Field" is keyed by its last
        /// character, 1 to 4. Any other last character leaves the name unchanged, and a null
        /// FieldNameDisplay throws at StartsWith.
        /// </summary>
        private static void SetSelectionFieldNameDisplay(IEnumerable<TenantSelectionFieldServiceModel> selectionFields, UserDefinedField userDefinedFields, bool useDirectoryCodeDisplay = false)
        {
            foreach (TenantSelectionFieldServiceModel selectionField in selectionFields)
            {
                // The check reads FieldNameDisplay, and the rename writes to that same property.
                string name = selectionField.FieldNameDisplay;

                if (name.StartsWith("User Defined Field"))
                {
                    // Only the final character is read, so "User Defined Field 3" selects case
                    // "3", while a two-digit suffix such as "12" would be read as "2".
                    string subName = name.Substring(name.Length - 1, 1);

                    switch (subName)
                    {
                        case "1":
                            // With a record present the custom Field1 text is used even if it is
                            // empty; without one the fixed English default applies. Cases 2 to 4
                            // follow the same pattern.
                            selectionField.FieldNameDisplay = userDefinedFields != null ? userDefinedFields.Field1 : "Car Type";
                            break;
                        case "2":
                            selectionField.FieldNameDisplay = userDefinedFields != null ? userDefinedFields.Field2 : "Car Make";
                            break;
                        case "3":
                            selectionField.FieldNameDisplay = userDefinedFields != null ? userDefinedFields.Field3 : "License Plate";
                            break;
                        case "4":
                            selectionField.FieldNameDisplay = userDefinedFields != null ? userDefinedFields.Field4 : "Key Deposit";
                            break;
                    }
                }
                else if (useDirectoryCodeDisplay && name == "Directory Code")
                {
                    // When the flag is set and the display name is exactly "Directory Code", only
                    // FieldName is changed, to the nested display path; the display text stays as
                    // it is.
                    selectionField.FieldName = "DirectoryCode.DirectoryCodeDisplay";
                }
            }
        }

        /// <summary>
        /// Gets the unassinged credential report.
        /// </summary>
        /// <param name="unitKey">The unit key.</param>
        /// <param name="additionalWhereClause"> </param>
        /// <returns></returns>
        public ICollection<UnAssignedCredentialReportServiceModel> GetUnassingedCredentialReport(object unitKey, ParamWithWhereClause additionalWhereClause)
        {
            // Assigned only inside the using blocks, so it is always set before it is returned.
            List<UnAssignedCredentialReportServiceModel> coll;
            // Converted once at the start; a null unitKey throws here, before any repository is
            // opened.
            string unitKeyString = unitKey.ToString();

            using (_bankRepository = new CredentialBankRepository(_connectionString))
            {
                using (_tenantRepository = new TenantRepository(_connectionString))
                {
                    // The false argument and the where clause go to the bank repository, in
                    // contrast with the true passed by the assigned-credential report.
                    List<CredentialBank> banks =
                        _bankRepository.GetCredentialBanks(unitKeyString, false, additionalWhereClause).ToList();
                    // Only tenants whose Resident value is "0", empty or null count toward the
                    // assigned credentials here.
                    List<Tenant> tenants = _tenantRepository.GetTenants(unitKeyString)
                                                            .Where(t => t.Resident == "0" || string.IsNullOrEmpty(t.Resident))
                                                            .ToList();
                    // Both credential columns are gathered as raw strings, skipping nulls, so the
                    // lookup below is a plain string match.
                    List<string> cred1 = tenants.Where(t1 => t1.CredentialID1 != null)
                                                .Select(t1 => t1.CredentialID1)
                                                .ToList();

                    List<string> cred2 = tenants.Where(t2 => t2.CredentialID2 != null)
                                                .Select(t2 => t2.CredentialID2)
                                                .ToList();

                    // A bank is kept when its RID, written with ToString(), appears in neither
                    // list. For example, RID 7 is excluded by a stored "7", but a stored "07"
                    // would not match it.
                    coll =
                        banks.Where(b => !cred1.Contains(b.RID.ToString()) && !cred2.Contains(b.RID.ToString()))
                             .Select(b => UnAssignedCredentialReportServiceModel.Map(b))
                             .ToList();
                }
            }

            return coll;
        }

        /// <summary>
        /// Gets the transactions.
        /// </summary>
        /// <param name="unitKey">The unit key.</param>
        /// <param name="additionalWhereClause">The additional where clause.</param>
        /// <returns></returns>
        public ICollection<UnitTransactionServiceModel> GetTransactions(object unitKey, ParamWithWhereClause additionalWhereClause)
        {
            // The where clause is passed through unchanged; this overload only maps the rows.
            using (TransactionRepository transRepo = new TransactionRepository(_connectionString))
            {
                // The direct cast throws InvalidCastException when unitKey is not a string, while
                // a null key is passed through as null.
                ICollection<UnitTransaction> transactions = transRepo.GetTransactions((string)unitKey, additionalWhereClause);

                // Each transaction row becomes one service model, and the order the repository
                // returned is kept.
                List<UnitTransactionServiceModel> coll = transactions.Select(t => UnitTransactionServiceModel.Map(t)).ToList();

                return coll;
            }
        }

        /// <summary>
        /// Gets the transactions.
        /// </summary>
        /// <param name="unitKey">The unit key.</param>
        /// <returns></returns>
        public ICollection<UnitTransactionServiceModel> GetTransactions(object unitKey)
        {
            // Same as the overload above but without a where clause, so any filtering is left to
            // the repository's one-argument method.
            using (TransactionRepository transRepo = new TransactionRepository(_connectionString))
            {
                // The same cast rule applies: a non-string key throws InvalidCastException.
                ICollection<UnitTransaction> transactions = transRepo.GetTransactions((string)unitKey);

                List<UnitTransactionServiceModel> coll = transactions.Select(t => UnitTransactionServiceModel.Map(t)).ToList();

                return coll;
            }
        }

        /// <summary>
        /// Gets the alternate prefix.
        /// </summary>
        /// <param name="prefixId">The prefix id.</param>
        /// <returns></returns>
        public static string GetAlternatePrefix(string prefixId)
        {
            // Null or empty input returns an empty string without parsing.
            if (string.IsNullOrEmpty(prefixId))
                return string.Empty;

            // A non-numeric id throws FormatException from Convert.ToInt32.
            int selectedPrefixId = Convert.ToInt32(prefixId);
            // Stays empty for any id not listed in the switch, so unknown ids also return an empty
            // string.
            string alternatePrefix = string.Empty;

            switch (selectedPrefixId)
            {
                // Each listed id maps to one fixed six-character pattern with a space after the
                // second character, and -1 is one of the accepted ids.
                case 0:
                    alternatePrefix = "## ***";
                    break;
                case 1:
                    alternatePrefix = "#* #*#";
                    break;
                case -1:
                    alternatePrefix = "*# *#*";
                    break;
                case 2:
                    alternatePrefix = "** ***";
                    break;
                case 3:
                    alternatePrefix = "## ###";
                    break;
                // Ids 11 to 19 follow a pattern built from the id's last digit, for example 14
                // gives "4# 44*".
                case 11:
                    alternatePrefix = "1# 11*";
                    break;
                case 12:
                    alternatePrefix = "2# 22*";
                    break;
                case 13:
                    alternatePrefix = "3# 33*";
                    break;
                case 14:
                    alternatePrefix = "4# 44*";
                    break;
                case 15:
                    alternatePrefix = "5# 55*";
                    break;
                case 16:
                    alternatePrefix = "6# 66*";
                    break;
                case 17:
                    alternatePrefix = "7# 77*";
                    break;
                case 18:
                    alternatePrefix = "8# 88*";
                    break;
                case 19:
                    alternatePrefix = "9# 99*";
                    break;
            }

            // Returns the chosen pattern, or the empty string when no case matched.
            return alternatePrefix;
        }
    }
}
