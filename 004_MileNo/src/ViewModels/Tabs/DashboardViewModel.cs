/*
 * Builds the dashboard tab's read-only summary of the selected facility. On activation it finds
 * the matching facility in the service-locator facility list and opens that facility's Access
 * database through Jet OLEDB. For each real access system it then loads doors, unit settings and
 * connect sets into dashboard view models. Activate and Deactivate share the Facilities
 * collection: Deactivate empties it, which forces the next Activate to reload, while a list still
 * holding the same facility lets Activate return early. The header counts the loaded access
 * systems, and the tab never holds unsaved changes, so Save and CancelSave do no work.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using CommonServiceLocator;
using RalviTo.Model;
using RalviTo.Repo.Access;

namespace MileNo.ViewModels.Tabs {
    public class DashboardViewModel : BaseTabViewModel {
        private string _dashboardHeader;
        private ObservableCollection<DashboardFacilityViewModel> _facilities;
        private bool _isEnabled;

        public DashboardViewModel() : base("ACCESS OVERRIDE", true, true) {
            // initialize empty list so we can track if anything has changed 
            Facilities = new ObservableCollection<DashboardFacilityViewModel>();
        }

        public DashboardViewModel CurrentTabViewModel {
            get { return this; }
        }

        protected override void Deactivate() {
            // clear out the data to save on memory
            if (Facilities != null && Facilities.Any() && CurrentFacility != null) {
                // This only runs when something is loaded and a facility is selected; the emptied
                // list then makes the next Activate fall through to a full reload.
                Facilities.Clear();
            }
        }

        public string DashboardHeader {
            get { return _dashboardHeader; }

            set {
                // Setting to (semantically) the same value must not change anything to avoid recursive calls
                if (string.Equals(_dashboardHeader, value, StringComparison.Ordinal)) return;
                _dashboardHeader = value;
                RaisePropertyChanged("DashboardHeader");
            }
        }

        public ObservableCollection<DashboardFacilityViewModel> Facilities {
            get { return _facilities; }

            set {
                if (_facilities == value) return;
                _facilities = value;
                RaisePropertyChanged("Facilities");
            }
        }

        protected override void Activate() {
            // database did not change, switching only a tab does not need to reload everything
            if (Facilities != null && Facilities.Any() && CurrentFacility!=null) {
                // Only the first loaded facility's id is compared. If facility A is loaded and A
                // is still current, the old list is reused; if the user switched to B, everything
                // below is rebuilt.
                if (Facilities.First().FacilityId == CurrentFacility.FacilityId) return;
            } 

            // clear existing content
            Facilities = new ObservableCollection<DashboardFacilityViewModel>();

            var totalAccessSystems = 0;
            // The placeholder name marks the absence of a real facility; in that case nothing is
            // loaded, the tab is disabled and the header reads "0 Access Systems".
            if (CurrentFacility != null && !string.Equals(CurrentFacility.FacilityName, "[no properties]")) {
                foreach (var f in ServiceLocator.Current.GetInstance<ObservableCollection<FacilityViewModel>>()) {
                    // Every facility whose id matches is loaded, so duplicate ids would add more
                    // than one entry and add to the total.
                    if (!string.Equals(CurrentFacility.FacilityId, f.FacilityId)) continue;
                    var connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};",
                                               f.DatabasePath);
                    var doorAccessSystems = new List<DashboardAccessSystemViewModel>();
                    using (var unitSettingsRepository = new UnitSettingsRepository(connectionString))
                    using (var connectSetRepository = new ConnectSetRepository(connectionString)) {
                        using (var doorRepository = new DoorRepository(connectionString)) {
                            // This is a deferred query that is not evaluated here; the same
                            // unevaluated query is handed to every access system view model below.
                            var connectSets = from cs in connectSetRepository.GetConnectSets()
                                            select ConnectSetViewModel.Map(cs);

                            // Skips the placeholder entry that stands for a facility with no
                            // access systems.
                            foreach (var accessSystem in f.AccessSystems.Where(s=>s.AccessSystemName!="[no access systems]"))
                            {
                                var doors = doorRepository.GetDoors(accessSystem.Unitkey).Select(d => new DashboardDoorViewModel(d)).ToList();
                                if (Debugger.IsAttached && doors.Any() == false) {
                                    Debugger.Break(); // this happens when door database does not have key 
                                                      // inside the version that is used in this access system
                                }
                                var unit = unitSettingsRepository.GetUnitSettings(accessSystem.Unitkey);
                                // If the unit key has no unit settings, the connect set id stays
                                // an empty string rather than null.
                                var connectSetId = string.Empty;
                                if (unit != null) {
                                    connectSetId = unit.ConnectSet;
                                }
                                var doorAccessSystem = new DashboardAccessSystemViewModel(f,connectSets,connectSetId, accessSystem, doors);
                                doorAccessSystems.Add(doorAccessSystem);
                            }
                        }
                    }
                    var doorFacility = new DashboardFacilityViewModel(f, doorAccessSystems);
                    totalAccessSystems += doorFacility.AccessSystems.Count;
                    Facilities.Add(doorFacility);
                }
                // This is set even when no facility in the list matched the selected id; in that
                // case Facilities stays empty.
                IsEnabled = true;
            }
            else {
                IsEnabled = false;
            }
            // The label is pluralized by count: 1 gives "1 Access System", while 0 or 3 give "0
            // Access Systems" and "3 Access Systems".
            DashboardHeader = string.Format(@"{0} Access System{1}", totalAccessSystems, totalAccessSystems == 1 ? string.Empty : "s");
            // this is used when viewing current dashboard, there are no settings to save

            var mainWindow=ServiceLocator.Current.GetInstance<MainWindowViewModel>();
            mainWindow.CurrentTabIsDirty = false;
        }

        public bool IsEnabled {
            get { return _isEnabled; }
            set {
                if (_isEnabled == value) return;
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        public override bool Save() {
            return true;
        }

        public override void CancelSave() { }
    }
}
