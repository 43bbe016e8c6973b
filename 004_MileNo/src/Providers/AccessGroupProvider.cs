/*
 * Reads and writes a unit's doors, access schedules and tenant groups through repositories opened
 * on the inherited _connectionString, mapping models to view models and back. Saving a new
 * schedule copies its generated ids into the view model, then generates program steps for it.
 * Loading tenant groups needs the unit's schedules named "Full Access" and "No Access", and sets
 * each group's access type from its four door schedule ids. GetDoors and GetTenantGroups are
 * iterators, so no query runs and their repositories stay open until the caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileNo.ViewModels;
using RalviTo.Model;
using RalviTo.Repo.Access;
using MileNoCom;
using MileNo.Messages;
using RalviTo.Utilities;
using MileNo.Enums;
using MileNo.Helpers;
using Xceed.Wpf.Toolkit;
using GalaSoft.MvvmLight.CommandWpf;

namespace MileNo.Providers
{
    public class AccessGroupProvider : BaseFacilityDataProvider
    {
        private string _unitKey;
        public string UnitKey
        {
            get { return _unitKey; }
            set
            {
                _unitKey = value;
            }
        }


        /// <summary>
        /// Returns the repository's error list unchanged; an empty list means the schedule was
        /// stored. Exceptions from the repository or from Convert.ToInt32 are not caught here.
        /// </summary>
        public IEnumerable<Exception> SaveAccessDuration(AccessDurationViewModel vm)
        {
            using (var rep = new ScheduleRepository(_connectionString))
            {
                var schedule = vm.ToSchedule();
                var errs = rep.SaveSchedule(schedule);
                if (errs.Count == 0)
                {
                    //if this is new, we need to update vm with the new ID for save times
                    //when saving the tenant with this time
                    if (string.IsNullOrEmpty(vm.ScheduleId))
                    {
                        vm.ScheduleId = schedule.ScheduleId;
                        vm.RID = schedule.RID;
                        //make prog steps
                        using(var progMan = new SendProgStepsManager(_connectionString, Convert.ToInt32(vm.UnitKey)))
                        {
                            progMan.GenerateScheduleProgramSteps(Convert.ToInt32(vm.RID));
                        }
                    }
                }
                return errs;

            }

        }


        public IEnumerable<DoorViewModel> GetDoors(string unitKey)
        {
            using (var rep = new DoorRepository(_connectionString))
            {
                // The filter is applied lazily inside the iterator, so GetDoors reads from the
                // repository only while the caller enumerates the result.
                var doors = rep.GetDoors()
                                .Where(d => d.UnitKey == unitKey);

                foreach (var d in doors)
                {
                    yield return DoorViewModel.Map(d);
                }
            }

        }

        public IEnumerable<AccessDurationViewModel> GetAccessDurations(string unitKey)
        {
            using (var rep = new ScheduleRepository(_connectionString))
            {
                // ToList forces the query before the using block disposes the repository, unlike
                // the deferred GetDoors.
                return rep.GetSchedules()
                            .Where(s => s.UnitKey == unitKey)
                            .Select(AccessDurationViewModel.Map).ToList();
            }
        }

        public int GetGroupMemberCount(string unitKey, string groupId)
        {
            using(var rep = new TenantRepository(_connectionString))
            {
                // String equality is by value, so a null groupId counts the unit's tenants whose
                // GroupID is null.
                return rep.GetTenants(unitKey)
                            .Count(t => t.GroupID == groupId);
            }
        }

        public IEnumerable<string> SaveTenantGroup(TenantGroupViewModel tenantGroup)
        {
            var errs = new List<string>();
            try
            {
                using (var rep = new TenantGroupRepository(_connectionString))
                {
                    var tg = tenantGroup.ToTenantGroup();
                    // Validation messages from Save and any exception message end up in the same
                    // list, so callers treat any entry as failure.
                    var saveErrs = rep.Save(tg);
                    errs.AddRange(saveErrs);
                    if (!errs.Any())
                    {
                        // The ids are copied back only on success, so a new group's view model
                        // stays without an id when saving fails.
                        tenantGroup.GroupID = tg.GroupID;
                        tenantGroup.RID = tg.RID;
                    }
                }
            }
            catch(Exception x)
            {
                LogHelper.AddLog(x.Message);
                errs.Add(x.Message);
            }

            return errs;
        }

        /// <summary>
        /// Any error reported here comes only from an exception. The delete is keyed by unit and
        /// group id, not by RID.
        /// </summary>
        public IEnumerable<string> DeleteTenantGroup(TenantGroupViewModel tenantGroup)
        {
            var errs = new List<string>();
            try
            {
                using (var rep = new TenantGroupRepository(_connectionString))
                {
                    rep.Delete(tenantGroup.UnitKey, tenantGroup.GroupID);
                }
            }
            catch(Exception x)
            {
                LogHelper.AddLog(x.Message);
                errs.Add(x.Message);
            }

            return errs;
        }

        public IEnumerable<TenantGroupViewModel> GetTenantGroups(string unitKey)
        {
            using (var schedRep = new ScheduleRepository(_connectionString))
            using (var rep = new TenantGroupRepository(_connectionString))
            {
                var groups = rep.GetGroups(unitKey);
                if (groups.Any())
                {
                    var accessTimes = schedRep.GetSchedules()
                                                .Where(s => s.UnitKey == unitKey)
                                                .Select(AccessDurationViewModel.Map)
                                                .ToList();
                    // First throws InvalidOperationException when the unit has no schedule with
                    // exactly this name. Because this is an iterator, that happens during
                    // enumeration, not when the method is called.
                    var fullAccess = accessTimes.First(s => s.ScheduleName == "Full Access");
                    var noAccess = accessTimes.First(s => s.ScheduleName == "No Access");
                    foreach (var g in groups.Select(TenantGroupViewModel.Map))
                    {
                        // The flag is set only while SetDoorAccess assigns AccessDuration and
                        // SharedSchedule, and it is cleared before the group reaches the caller.
                        g.DoNotSendViewModelPropertyChanged = true;
                        SetDoorAccess(g, noAccess, accessTimes, fullAccess);
                        g.DoNotSendViewModelPropertyChanged = false;
                        yield return g;
                    }
                } else
                {
                    // A unit with no groups yields one placeholder row and not an empty sequence.
                    yield return new TenantGroupViewModel { GroupName = "[no groups]" };
                }

            }

        }

        private void SetDoorAccess(TenantGroupViewModel g, AccessDurationViewModel noAccess, List<AccessDurationViewModel> accessTimes, AccessDurationViewModel fullAccess)
        {

            var door1Sched = g.DoorScheduleID1;
            var door2Sched = g.DoorScheduleID2;
            var door3Sched = g.DoorScheduleID3;
            var door4Sched = g.DoorScheduleID4;

            //set the shared schedule
            //if all 4 are the same, set that schedule
            if (door1Sched == door2Sched && door3Sched == door4Sched && door1Sched == door4Sched)
            {
                if (door1Sched == noAccess.ScheduleId)
                {
                    g.AccessDuration = AccessDurationType.NoAccess;
                    g.SharedSchedule = noAccess;
                }
                else if (door1Sched == fullAccess.ScheduleId)
                {
                    g.AccessDuration = AccessDurationType.FullAccess;
                    g.SharedSchedule = fullAccess;
                }
                else
                {
                    g.AccessDuration = AccessDurationType.TimedAccess;
                    // FirstOrDefault leaves SharedSchedule null when the id matches none of the
                    // unit's schedules.
                    g.SharedSchedule = accessTimes.FirstOrDefault(sc => sc.ScheduleId == door1Sched);
                }
                return;
            }

          

            // sameSched includes door 1 itself, so its count is at least 1.
            var sameSched = new[] { door1Sched, door2Sched, door3Sched, door4Sched }
                    .Where(s => s == door1Sched)
                    .ToList();
            
            // notSame cannot be empty here, because the all-equal case has already returned, so
            // notSame.First() is safe.
            var notSame = new[] { door2Sched, door3Sched, door4Sched }
                                .Where(s => s != door1Sched)
                                .ToList();
            var noAccessSchedules = new[] { door1Sched, door2Sched, door3Sched, door4Sched }
                                    .Where(s => s == noAccess.ScheduleId)
                                    .ToList();
            //do all doors share one schedule or have no access?
            if ((door1Sched == noAccess.ScheduleId ? notSame.Count(s => s == notSame.First()) : sameSched.Count) + noAccessSchedules.Count == 4)
            {
                g.AccessDuration = AccessDurationType.TimedAccess;
                if (door1Sched == noAccess.ScheduleId)
                {
                    // First throws if the shared id is not among the unit's schedules, unlike the
                    // FirstOrDefault used in the all-equal branch.
                    g.SharedSchedule = accessTimes.First(at => at.ScheduleId == notSame.First());
                }
                else
                {
                    g.SharedSchedule = accessTimes.First(at => at.ScheduleId == door1Sched);
                }

            } else
            {
                //custom timed
                g.SharedSchedule = null;
                g.AccessDuration = AccessDurationType.CustomTimed;
            }



        }
    }
}
