/*
 * Base view model for a resident editor. It holds the tenant being edited, that tenant's two
 * credentials and the selected do-not-disturb duration. Assigning CurrentTenant drives the
 * loading. It first raises CanEdit, then fills Credential1 and Credential2 from
 * CredentialBankProvider, then loads and selects durations from AccessGroupProvider, and only then
 * raises CurrentTenant. Both providers read the database of the facility currently selected in
 * MainWindowViewModel. That facility is looked up again on every access rather than stored here.
 */
namespace MileNo.ViewModels.Controls
{
    using System.Linq;
    using GalaSoft.MvvmLight.CommandWpf;
    using GalaSoft.MvvmLight.Messaging;
    using Helpers;
    using ServiceModels;
    using GarveVik.Helpers;
    using MileNo.Messages;

    public class BaseResidentEditorControlViewModel : ViewModelValidationBase
    {
        #region Private Fields

        private bool _isFocused;
        private ResidentCredentialViewModel _credential1;
        private ResidentCredentialViewModel _credential2;
        private TenantViewModel _currentTenant;
        private bool _enabled;

        #endregion

        #region Public Properties

        /// <summary>
        /// Reads the CurrentTenant getter, so checking CanEdit can itself create the blank tenant
        /// described there. CanEdit is therefore true whenever an access system is selected.
        /// </summary>
        public bool CanEdit => this.CurrentTenant != null;

        public virtual bool CanSave { get; set; }

        public bool IsFocused
        {
            get
            {
                return this._isFocused;
            }

            set
            {
                if (this._isFocused == value)
                {
                    return;
                }

                this._isFocused = value;
                this.RaisePropertyChanged("IsFocused", false);
            }
        }

#region Do Not Disturb Variables
        private AccessDurationsControlViewModel _doNotDisturbDuration;

        public AccessDurationsControlViewModel DoNotDisturbDuration
        {
            get { return _doNotDisturbDuration; }
            set 
            { 
                if (_doNotDisturbDuration == value)
                {
                    return;
                }

                _doNotDisturbDuration = value;
                RaisePropertyChanged("DoNotDisturbDuration");
            }
        }
#endregion

        public ResidentCredentialViewModel Credential1
        {
            // Created empty on first read, so bindings never see null even before any tenant is
            // loaded.
            get { return _credential1 ?? (_credential1 = new ResidentCredentialViewModel()); }
            set
            {
                if (_credential1 == value)
                {
                    return;
                }

                _credential1 = value;
                RaisePropertyChanged("Credential1");
            }
        }

        public ResidentCredentialViewModel Credential2
        {
            get { return _credential2 ?? (_credential2 = new ResidentCredentialViewModel()); }
            set
            {
                if (_credential2 == value)
                {
                    return;
                }

                _credential2 = value;
                RaisePropertyChanged("Credential2");
            }
        }

        public TenantViewModel CurrentTenant
        {
            get
            {
                // When no tenant is set, a blank one is built for the selected access system's
                // unit key. This is skipped when the selected system carries the placeholder name
                // compared here. The credential and duration loaders are not run for it, because
                // only the setter calls them.
                if (this._currentTenant == null && this.CurrentFacility != null && this.CurrentFacility.SelectedAccessSystem != null && this.CurrentFacility.SelectedAccessSystem.AccessSystemName != "[no access systems]")
                {
                    // The initializer turns DoNotSendViewModelPropertyChanged on first and the line
                    // after it turns it off, so setting the unit key and flags sends no change notices.
                    this._currentTenant = new TenantViewModel
                    {
                        DoNotSendViewModelPropertyChanged = true,
                        UnitKey = this.CurrentFacility.SelectedAccessSystem.Unitkey, 
                        ActiveTenant = "-1", 
                        Modified = "1"
                    };
                    this._currentTenant.DoNotSendViewModelPropertyChanged = false;
                }

                return this._currentTenant;
            }

            set
            {
                if (this._currentTenant == value)
                {
                    return;
                }

                this._currentTenant = value;
                // CanEdit depends on the tenant, so it is announced as soon as the field changes.
                // CurrentTenant is announced last, once credentials and durations have been
                // reloaded for the new value.
                this.RaisePropertyChanged("CanEdit");
                this.LoadTenantCredentials();
                this.LoadAccessDurations();
                this.RaisePropertyChanged("CurrentTenant");

            }
        }

        /// <summary>
        /// Rebuilds the do-not-disturb choices for the selected access system and selects the
        /// current tenant's schedule. Without a facility, the list and the selection are cleared
        /// instead. A change notice is raised at the end even when the same DoNotDisturbDuration
        /// instance was reused, so bindings re-read its contents.
        /// </summary>
        private void LoadAccessDurations()
        {
            if (DoNotDisturbDuration == null)
                DoNotDisturbDuration = new AccessDurationsControlViewModel();

            var facility = this.CurrentFacility;
            if (facility != null)
            {
                var accessGroupProvider = new MileNo.Providers.AccessGroupProvider { DatabasePath = facility.DatabasePath };
                var accessDurations = accessGroupProvider.GetAccessDurations(this.CurrentFacility.SelectedAccessSystem.Unitkey);

                DoNotDisturbDuration.LoadDurations(accessDurations);

                // Does the current Tenant have an access schedule?
                if (_currentTenant != null && _currentTenant.UnitDirectoryCode.DNDScheduleID != null)
                {
                    // Schedule ids are compared after ToNullableShort conversion. For example, a
                    // DNDScheduleID of 3 picks the duration whose ScheduleId converts to 3. If
                    // nothing matches, FirstOrDefault yields null and the selection is cleared.
                    var durations = accessDurations.Where(d => d.ScheduleId.ToNullableShort() == _currentTenant.UnitDirectoryCode.DNDScheduleID);
                    AccessDurationViewModel durationViewModel = durations.FirstOrDefault();

                    DoNotDisturbDuration.SelectedAccessDuration = durationViewModel;
                }
                else
                {
                    DoNotDisturbDuration.SelectedAccessDuration = null;
                }
            }
            else
            {
                DoNotDisturbDuration.AccessDurations.Clear();
                DoNotDisturbDuration.SelectedAccessDuration = null;
            }

            RaisePropertyChanged("DoNotDisturbDuration");
        }

        public bool Enabled
        {
            get
            {
                return this._enabled;
            }

            set
            {
                if (this._enabled == value)
                {
                    return;
                }

                this._enabled = value;
                this.RaisePropertyChanged("Enabled", false);
            }
        }

        private AccessSystemViewModel currentAccessSystem;

        public AccessSystemViewModel CurrentAccessSystem
        {
            get { 
                return currentAccessSystem; }
            set
            {
                if (currentAccessSystem == value)
                {
                    return;
                }

                currentAccessSystem = value;
                this.RaisePropertyChanged("CurrentAccessSystem");
            }
        }

        #endregion

        #region Protected Methods and Operators

        /// <summary>
        /// The load tenant credentials.
        /// </summary>
        protected void LoadTenantCredentials()
        {
            // Uses the backing field instead of CurrentTenant, so this never triggers the getter's
            // creation of a blank tenant.
            if (_currentTenant != null)
            {
                var provider = new MileNo.Providers.CredentialBankProvider { DatabasePath = CurrentFacility.DatabasePath };
                // Assigned through the properties, so each replacement raises its own change
                // notice.
                this.Credential1 = provider.GetCredentialViewModel(_currentTenant.UnitKey, _currentTenant.CredentialID1);
                this.Credential2 = provider.GetCredentialViewModel(_currentTenant.UnitKey, _currentTenant.CredentialID2);

                // The label is set after loading, so it replaces any NumberText the provider
                // returned.
                this.Credential1.NumberText = MileNo.Properties.Resources.SingleResCredNumLabel;
                this.Credential2.NumberText = MileNo.Properties.Resources.SingleResCredNumLabel;
            }
        }

        protected FacilityViewModel CurrentFacility
        {
            get
            {
                // Resolved from the service locator on every read, so the value always follows the
                // main window's current selection.
                var mainViewModel = CommonServiceLocator.ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                return mainViewModel.SelectedFacility;
            }
        }

        public void SetDisplayName()
        {
            if (CurrentTenant != null && CurrentTenant.UnitDirectoryCode != null)
            {
                // Each part falls back on its own. A null or empty first display name uses the
                // tenant's FirstName, even when a last display name exists, and the same rule
                // applies to the last name.
                var first = string.IsNullOrEmpty(CurrentTenant.UnitDirectoryCode.FirstNameDisplay) ? CurrentTenant.FirstName : CurrentTenant.UnitDirectoryCode.FirstNameDisplay;
                var last = string.IsNullOrEmpty(CurrentTenant.UnitDirectoryCode.LastNameDisplay) ? CurrentTenant.LastName : CurrentTenant.UnitDirectoryCode.LastNameDisplay;

                CurrentTenant.UnitDirectoryCode.SetDisplayName(first, last);
            }
        }

        #endregion
    }
}
