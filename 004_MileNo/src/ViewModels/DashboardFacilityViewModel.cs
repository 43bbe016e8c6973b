/*
 * Builds a read-only dashboard summary of one facility. The constructor copies identity fields
 * from a FacilityViewModel, takes its own copy of the given access-system view models, and
 * flattens the facility's managers into one comma-separated email string. Every setter ignores an
 * unchanged value and otherwise raises a change notice. Replacing AccessSystems also raises a
 * notice for the derived HasAccessSystems flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MileNo.ViewModels
{
    public class DashboardFacilityViewModel : ViewModelBaseOverride
    {
        #region Private properties

        private string _facilityName;
        private string _managerEmail;
        private string _facilityId;
        private string _databasePath;
        private ObservableCollection<DashboardAccessSystemViewModel> _accessSystems;
        #endregion

        #region Public properties

        public string FacilityName
        {
            get { return _facilityName; }
            set
            {
                if (String.Equals(_facilityName, value, StringComparison.Ordinal)) return;
                _facilityName = value;
                RaisePropertyChanged("FacilityName");
            }
        }

        public string ManagerEmail
        {
            get { return _managerEmail; }
            set
            {
                if (String.Equals(_managerEmail, value, StringComparison.Ordinal)) return;
                _managerEmail = value;
                RaisePropertyChanged("ManagerEmail");
            }
        }

        public string FacilityId
        {
            get { return _facilityId; }
            set
            {
                if (String.Equals(_facilityId, value, StringComparison.Ordinal)) return;
                _facilityId = value;
                RaisePropertyChanged("FacilityId");

            }
        }

        public string DatabasePath
        {
            get { return _databasePath; }
            set
            {
                if (String.Equals(_databasePath, value, StringComparison.Ordinal)) return;
                _databasePath = value;
                RaisePropertyChanged("DatabasePath");
            }
        }

        /// <summary>
        /// Computed on each read rather than stored, so it is true only when a collection is set
        /// and holds at least one item; adding items to the existing collection raises no notice
        /// for this property.
        /// </summary>
        public bool HasAccessSystems
        {
            get { return AccessSystems != null && AccessSystems.Any(); }
        }

        public ObservableCollection<DashboardAccessSystemViewModel> AccessSystems
        {
            get { return _accessSystems; }
            set
            {
                if (_accessSystems == value) return;
                _accessSystems = value;
                RaisePropertyChanged("AccessSystems");
                // HasAccessSystems has no setter of its own, so this second notice is what makes
                // bindings re-read it when the collection is swapped.
                RaisePropertyChanged("HasAccessSystems");
            }
        }
        #endregion

        #region Constructors

        public DashboardFacilityViewModel(FacilityViewModel facility, IEnumerable<DashboardAccessSystemViewModel> accessSystems)
        {
            // The items are copied into a new collection, so later changes to the caller's
            // sequence are not seen here; accessSystems and facility must both be non-null.
            AccessSystems = new ObservableCollection<DashboardAccessSystemViewModel>(accessSystems);
            DatabasePath = facility.DatabasePath;
            FacilityId = facility.FacilityId;
            FacilityName = facility.FacilityName;
            // Aggregate throws on an empty sequence, hence the empty-string case for a null or
            // empty list; for managers with addresses a@x and b@y the join gives "a@x, b@y".
            ManagerEmail = facility.ManagersList == null ||
                           !facility.ManagersList.Any()
                               ? string.Empty
                               : facility.ManagersList.Select(m => m.EmailAddress).Aggregate((i, j) => i + ", " + j);
        }
        #endregion
    }
}
