/*
 * Saves and deletes tenant records for a unit, then has COM managers generate program steps for
 * what was written. Save runs a fixed sequence on one set of open repositories. First it checks
 * the entry code. If the directory code is required, it validates and saves that. It then copies
 * door schedules from the tenant's group, sets the name shown at the unit, and writes the tenant.
 * Saving a directory code can ask the user, through a Messenger message, whether to reuse or merge
 * with a code that already exists. Program steps are generated only after a tenant or directory
 * code has actually been saved.
 */
using GalaSoft.MvvmLight.Messaging;
using Omu.ValueInjecter;
using GarveVik.Helpers;
using MileNo.Helpers;
using MileNo.Messages;
using MileNo.ServiceModels;
using MileNo.ViewModels;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using MileNoCom;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System;
using System.Windows;
using MileNo.Properties;

namespace MileNo.Providers
{
    /// <summary>
    /// Each public call opens and disposes its own repositories and COM managers on
    /// _connectionString, so no database state is kept between calls.
    /// </summary>
    public class ResidentProvider : BaseFacilityDataProvider
    {

        private string _UnitKey;
        public string UnitKey
        { get
            { return _UnitKey; }
            set
            { _UnitKey = value; }
        }

        /// <summary>
        /// Messages are returned rather than thrown. An entry-code conflict is reported through
        /// vm.FailValidation and returns an empty list, so an empty result alone does not mean the
        /// tenant was written.
        /// </summary>
        public IEnumerable<string> Save(TenantViewModel vm)
        {
            var errors = new List<string>();
            Tenant savedTenant = null;
            // All four repositories stay open for the whole save sequence and are disposed before
            // the COM step generation below runs.
            using (var groupRepo = new TenantGroupRepository(_connectionString))
            {
                using (var dirCodeRepo = new DirectoryCodeRepository(_connectionString))
                {
                    using (var settingsRepo = new UnitSettingsRepository(_connectionString))
                    {
                        using (var tenantRepo = new TenantRepository(_connectionString))
                        {
                            if (!string.IsNullOrEmpty(vm.EntryCode))
                            {
                                // The check is given the unit, the tenant's own ID and the code
                                // together.
                                if(tenantRepo.EntryCodeIsInUse(vm.UnitKey, vm.TenantID, vm.EntryCode))
                                {
                                    vm.FailValidation("EntryCode", Resources.EntryCodeInUseError);
                                    return errors;
                                }
                            }

                            // Directory code work happens only when the code is required, and any
                            // validation message stops the save before anything is written.
                            if (vm.UnitDirectoryCode.Required)
                            {
                                errors.AddRange(ValidateDirectoryCode(dirCodeRepo, vm));
                                if (errors.Count > 0)
                                    return errors;

                                // SaveDirectoryCode appends to the same list, including "Save
                                // cancelled." when the user cancels the duplicate-code prompt, so
                                // a cancel also ends the save here.
                                SaveDirectoryCode(errors, dirCodeRepo, vm);
                                if (errors.Count > 0)
                                    return errors;
                            }

                            if (string.IsNullOrEmpty(vm.GroupID))
                            {
                                vm.GroupID = vm.GetDefaultGroup().RID;
                            }

                            // First throws InvalidOperationException if the group ID does not
                            // match any group of the unit.
                            var group = groupRepo.GetGroups(vm.UnitKey).First(g => g.RID == vm.GroupID);
                            SetDoorSchedule(vm, group);

                            // A directory display name takes priority; otherwise the name is built
                            // from the first and last names.
                            if (!string.IsNullOrEmpty(vm.UnitDirectoryCode.DisplayName))
                                vm.NameAtUnit = vm.UnitDirectoryCode.DisplayName;
                            else
                                vm.NameAtUnit = DirectoryCodeViewModel.AddCommaIfNeeded(vm.FirstName, vm.LastName);

                            vm.LastModifiedDate = DateTime.Now.ToString();
                            // An existing Modified value is kept; only an empty one is set to "1".
                            if (string.IsNullOrEmpty(vm.Modified)) vm.Modified = "1";
                            Tenant tenant = vm.ToDataModel();

                            // An empty RID marks a tenant that has not been stored yet.
                            var isNew = string.IsNullOrEmpty(vm.RID);
                            if (isNew)
                            {
                                //this is a new tenant
                                var linkid = settingsRepo.MaxLinkId(vm.UnitKey);
                                // The link code is read before the save, but the stored counter is
                                // advanced only after SaveTenant returns a tenant, so a failed
                                // insert does not use up a link ID.
                                tenant.LinkCode = linkid.ToString();
                            }

                            savedTenant = tenantRepo.SaveTenant(tenant);
                            if (savedTenant != null)
                            {
                                if (isNew)
                                {
                                    settingsRepo.IncrementMaxLinkId(vm.UnitKey);
                                    vm.LinkCode = savedTenant.LinkCode;
                                }

                                // Copying the stored IDs back makes a later Save on the same view
                                // model update this record instead of inserting a new one.
                                vm.TenantID = savedTenant.TenantID;
                                vm.RID = savedTenant.RID;
                            }
                        }
                    }
                }
            }

            // Convert.ToInt32 throws FormatException if the saved unit key or tenant ID is not
            // numeric.
            if (savedTenant != null)
            {
                using (var comMgr = new TenantCOMManager(_connectionString))
                {
                    comMgr.GenerateTenantProgramSteps(Convert.ToInt32(savedTenant.UnitKey), Convert.ToInt32(savedTenant.TenantID));
                }
            }
            return errors;
        }

        /// <summary>
        /// Copies the group's four door schedule IDs onto the tenant, replacing whatever the view
        /// model held.
        /// </summary>
        private void SetDoorSchedule(TenantViewModel vm, TenantGroup group)
        {
            vm.DoorSchedule1 = group.DoorScheduleID1;
            vm.DoorSchedule2 = group.DoorScheduleID2;
            vm.DoorSchedule3 = group.DoorScheduleID3;
            vm.DoorSchedule4 = group.DoorScheduleID4;
        }


        /// <summary>
        /// Messages are collected rather than stopping at the first one. The exception is a missing
        /// directory code, which returns at once because the count query needs the code.
        /// </summary>
        private IEnumerable<string> ValidateDirectoryCode(DirectoryCodeRepository dirCodeRepo, TenantViewModel tenant)
        {
            var errors = new List<string>();
            var tenantDirCode = tenant.UnitDirectoryCode;

            if (string.IsNullOrEmpty(tenantDirCode.PhoneNumber))
            {
                errors.Add(Resources.PhoneNumberMissing);
            }

            if (string.IsNullOrEmpty(tenantDirCode.DirectoryCodeDisplay))
            {
                errors.Add(Resources.DirCodeMissing);
                return errors;
            }

            int unitKey;
            // If parsing fails, unitKey stays 0.
            int.TryParse(tenant.UnitKey, out unitKey);
            // The query counts non-resident tenants (Resident = 0) in the unit that use this code.
            // When a TenantID is present, that tenant is excluded, so re-saving a tenant does not
            // count against its own code. For example, 15 other tenants with the code gives a
            // count of 15 and is rejected, while 14 is allowed and brings the total to 15.
            string where = "Select Count(*) from Tenants Where Resident = 0 AND DirectoryCode = " + tenantDirCode.DirectoryCode + " AND UnitKey = " + unitKey;
            if (!string.IsNullOrEmpty(tenant.TenantID))
            {
                int tenantId;
                int.TryParse(tenant.TenantID, out tenantId);
                where += " AND TenantID <> " + tenantId;
            }
            var totalTenantsWithDirCode = dirCodeRepo.SelectSingleItem(where, false);
            if (Convert.ToInt32(totalTenantsWithDirCode) >= 15)
            {
                errors.Add("You cannot associate a directory code with more than 15 tenants. Please enter another directory code to apply to this tenant.");
            }

            var dndScheduleId = tenantDirCode.DNDScheduleID.ToValueOrDefault<short?>();
            // Do Not Disturb needs a schedule; a null or 0 schedule ID counts as none.
            if (Convert.ToBoolean(tenantDirCode.IsDNDChecked) && (dndScheduleId == null || dndScheduleId == 0))
            {
                errors.Add("Please select a duration for the do not disturb schedule.");
            }

            if (tenantDirCode.IsDNDChecked.ToValueOrDefault<bool>())
            {
                var dndSchedule = tenant.UnitDirectoryCode.DNDScheduleID.ToValueOrDefault<short?>();
                if (dndSchedule == null || dndSchedule == 0)
                    errors.Add("Please choose a Do Not Disturb duration.");
            }

            return errors;
        }

        /// <summary>
        /// Convert.ToInt16 turns the count into a number. With MVVM Light's default Messenger, Send
        /// runs the registered handlers synchronously, so UserResponse is read only after a handler
        /// has had the chance to set it. None is returned when no other tenant uses the code.
        /// </summary>
        private MessageBoxResult CheckIfCodeExists(TenantViewModel tenant, DirectoryCodeRepository dirCodeRepo, DirectoryCodes existingCode)
        {
            var tenantDirCode = tenant.UnitDirectoryCode;
            var totalTenantsWithDirCode = dirCodeRepo.GetTotalTenantsWithDirectoryCode(tenant.UnitKey, tenantDirCode.DirectoryCode, tenant.TenantID);
            if (Convert.ToInt16(totalTenantsWithDirCode) > 0)
            {
                string msg = string.Format(Resources.Message_DirectoryCodeExists, existingCode.DirectoryCode, totalTenantsWithDirCode);
                GetUserResponseMessage message = new GetUserResponseMessage(msg, MessageBoxButton.YesNoCancel);
                Messenger.Default.Send(message);
                return message.UserResponse;
            }

            return MessageBoxResult.None;
        }

        /// <summary>
        /// The Modified flag is set this way: null becomes 1, 0 becomes 2, and other values are
        /// kept. On the move from 0 to 2, the stored code is recorded as OldDirectoryCode only if
        /// none is recorded yet. For example, with stored code 120 and no old code, changing to 130
        /// gives Modified 2 and OldDirectoryCode 120, and a later edit keeps 120.
        /// </summary>
        private void SaveDirCodeToDb(TenantViewModel tenant, DirectoryCodeRepository dirCodeRepo)
        {
            var tenantDirCode = tenant.UnitDirectoryCode;
            if (tenantDirCode.Modified == null)
            {
                tenantDirCode.Modified = StringExtenstions.ToNullableShort("1");
            }
            else if (tenantDirCode.Modified == StringExtenstions.ToNullableShort("0"))
            {
                tenantDirCode.Modified = StringExtenstions.ToNullableShort("2");
                var dirCode = dirCodeRepo.GetDirectoryCodes(tenant.UnitKey).FirstOrDefault(c => c.RID == tenantDirCode.RID);
                if (dirCode != null && (dirCode.OldDirectoryCode == null || dirCode.OldDirectoryCode == 0))
                {
                    tenantDirCode.OldDirectoryCode = dirCode.DirectoryCode;
                }
            }

            tenantDirCode.Active = true;
            tenantDirCode.UnitKey = StringExtenstions.ToNullableInt(tenant.UnitKey);

            // The RID is read back from the data model after Save, so a newly inserted code gives
            // its RID to the view model. Program step generation below relies on this through
            // RID.Value.
            var dirCodeDataModel = tenant.UnitDirectoryCode.ToModel();
            dirCodeRepo.Save(dirCodeDataModel);
            tenant.UnitDirectoryCode.RID = dirCodeDataModel.RID;

            // Steps are generated for this code together with its Modified flag, so the flag set
            // above decides which kind of change is sent.
            using (var sender = new SendProgStepsManager(_connectionString, Convert.ToInt32(tenant.UnitKey)))
            {
                sender.GenerateDirectoryCodeProgramSteps(tenant.UnitDirectoryCode.RID.Value, tenant.UnitDirectoryCode.Modified);
            }
        }

        /// <summary>
        /// When DirectoryCode is null or 0, nothing happens: no messages are added and
        /// tenant.DirectoryCode is left as it was.
        /// </summary>
        private void SaveDirectoryCode(List<string> errors, DirectoryCodeRepository dirCodeRepo, TenantViewModel tenant)
        {
            var tenantDirCode = tenant.UnitDirectoryCode;
            bool IsDirCodeChanged;
            //If DirectoryCode is empty or zero we do not send anything
            if (tenantDirCode.DirectoryCode != 0 && tenantDirCode.DirectoryCode != null)
            {
                //if display name is empty create one from
                //first and last name
                if (string.IsNullOrEmpty(tenantDirCode.DisplayName) &&
                    tenantDirCode.Required)
                {
                    tenant.UnitDirectoryCode.SetDisplayName(tenant.FirstName, tenant.LastName);
                }

                if (string.IsNullOrEmpty(tenantDirCode.PhoneNumber))
                {
                    errors.Add(Resources.PhoneNumberMissing);
                }
                else if (tenantDirCode.DirectoryCode == 0)
                {
                    errors.Add(Resources.DirCodeMissing);
                }
                else
                {
                    // The default is true, so a code with no RID is always written.
                    IsDirCodeChanged = true;
                    //Checks if the tenant dir code already exists
                    DirectoryCodes existingCode = null;
                    // This looks for another record with the same code number in the unit. For a
                    // code that already has a RID, its own record is excluded.
                    if (tenantDirCode.RID == null || tenantDirCode.RID == 0)
                    {
                        existingCode = dirCodeRepo.GetDirectoryCodes(tenant.UnitKey).FirstOrDefault(c => c.DirectoryCode == tenantDirCode.DirectoryCode);
                    }
                    else
                    {
                        existingCode = dirCodeRepo.GetDirectoryCodes(tenant.UnitKey).FirstOrDefault(c => c.DirectoryCode == tenantDirCode.DirectoryCode && c.RID != tenantDirCode.RID);
                    }

                    if (existingCode != null)
                    {
                        // No copies the existing code's matching properties into the view model
                        // through ValueInjecter. Yes adopts only the existing RID, so the entered
                        // values overwrite that record. Cancel stops the save, and None changes
                        // nothing.
                        switch (CheckIfCodeExists(tenant, dirCodeRepo, existingCode))
                        {
                            case MessageBoxResult.No:
                                tenantDirCode.InjectFrom(existingCode);
                                break;
                            case MessageBoxResult.Yes:
                                tenantDirCode.RID = existingCode.RID;
                                break;
                            case MessageBoxResult.Cancel:
                                errors.Add("Save cancelled.");
                                return;
                        }
                    }

                    if (tenantDirCode.RID != null && tenantDirCode.RID != 0)
                    {
                        var existingDirCode = dirCodeRepo.GetDirectoryCodes(tenant.UnitKey).FirstOrDefault(c => c.RID == tenantDirCode.RID);
                        // A stored code is rewritten only if one of these eight fields differs.
                        // Otherwise no database write and no program steps happen.
                        IsDirCodeChanged = (existingDirCode.PhoneNumber != tenantDirCode.PhoneNumber ||
                            existingDirCode.DirectoryCode != tenantDirCode.DirectoryCode ||
                            existingDirCode.Extension != tenantDirCode.Extension ||
                            existingDirCode.TimeDelay != tenantDirCode.TimeDelay ||
                            existingDirCode.IsDNDChecked.ToValueOrDefault<bool>() != tenantDirCode.IsDNDChecked ||
                            existingDirCode.DNDScheduleID.ToValueOrDefault<short?>() != tenantDirCode.DNDScheduleID ||
                            existingDirCode.ShowDisplayName.ToValueOrDefault<bool>() != tenantDirCode.ShowDisplayName ||
                            existingDirCode.DisplayName != tenantDirCode.DisplayName);
                    }

                    //Only save if directory data has been modified and there are no errors
                    if (!errors.Any() && IsDirCodeChanged)
                    {
                        SaveDirCodeToDb(tenant, dirCodeRepo);
                    }

                    // The tenant stores the directory code record's RID as a string, not the code
                    // number. This is set even when nothing was written.
                    tenant.DirectoryCode = tenant.UnitDirectoryCode.RID.ToString();
                }
            }
        }

        /// <summary>
        /// Failures come back as messages and are not thrown. An exception is also logged and
        /// stored under the tenant's "saveError" key, replacing any entry already there.
        /// </summary>
        public IEnumerable<string> Delete(TenantViewModel tenant)
        {
            var errors = new List<string>();
            try
            {
                // The tenant's images are looked for under the user's local application data
                // folder, in MileNo\Images.
                var fileDirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"MileNo\Images");
                using (var deleteTenant = new TenantCOMManager(_connectionString))
                {
                    // A false result from the COM manager becomes a generic message, because no
                    // further detail is available here.
                    if (!deleteTenant.DeleteTenant(fileDirPath, Convert.ToInt32(tenant.UnitKey), Convert.ToInt32(tenant.TenantID)))
                    {
                        errors.Add("Unknown error occurred while deleting the tenant.");
                    }
                }
            }
            catch (Exception exc)
            {
                // Only the exception message is logged and returned; the stack trace is not kept.
                LogHelper.AddLog(exc.Message);
                tenant.Errors["saveError"] = new List<string> { exc.Message };
                errors.Add(exc.Message);
            }
            // An empty list means the COM manager reported a successful delete.
            return errors;
        }

    }
}
