/*
 * Drives a tab that lists the tenant groups for the current facility's selected access system and
 * edits each group's access duration and four door checkboxes. Activate reloads groups, doors and
 * durations through AccessGroupProvider. When no usable access system exists, it shows a single
 * "[no groups]" placeholder instead. Selecting a group through the SelectedTenantGroup setter
 * copies its door schedule IDs into the doors and its shared schedule into the durations control,
 * then recomputes the flags that gate the Save, Cancel, Delete and Add commands. Save works on a
 * copy of the group, applies the chosen duration to every checked door and writes it back.
 * SetTenantGroup marks code-made selections so the GroupAccessDuration setter leaves the doors
 * alone.
 */
namespace MileNo.ViewModels.Tabs
{
    using GalaSoft.MvvmLight;
	using GalaSoft.MvvmLight.CommandWpf;
    using GalaSoft.MvvmLight.Messaging;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;

    using CommonServiceLocator;

    using Omu.ValueInjecter;

    using MileNo.Enums;
    using MileNo.Messages;
    using MileNo.Providers;
    using MileNo.Views.Dialogs;
    using MileNo.ViewModels.Controls;
    using MileNo.ViewModels.Dialogs;
    using RalviTo.Utilities;
    using MileNo.Properties;

	/// <summary>
	/// Wires up the view for the Access Groups tab
	/// </summary>
	public class AccessGroupsViewModel : BaseTabViewModel
	{
	    /// <summary>
	    /// Its DatabasePath is set from the current facility on each usable Activate, before any
	    /// groups, doors or durations are read.
	    /// </summary>
	    private readonly AccessGroupProvider _provider;
		private bool _canAddNewGroup;
        /// <summary>
        /// True while code, not the user, is changing the selected group; the GroupAccessDuration
        /// setter reads it to skip forcing the door checkboxes. It starts true, so changes before
        /// the first SetTenantGroup call count as code-made.
        /// </summary>
        private bool _codeInitiatedSelectedTenant = true;
	    /// <summary>
	    /// Set only during CancelCommand_Execute, so that Activate does not start a new group when
	    /// the reloaded list comes back empty.
	    /// </summary>
	    private bool _canceling = false;
	    /// <summary>
	    /// Holds the facility ID and unit key, joined by a pipe, of the doors last loaded.
	    /// LoadDoors skips the provider call when the key matches, and Activate clears it when it
	    /// drops the doors.
	    /// </summary>
	    private string _lastDoorFacilityAndUnitKey;
	    /// <summary>
	    /// Doors 1 to 4 are filled by LoadDoors from door IDs 1 to 4; a door with any other ID is
	    /// not stored.
	    /// </summary>
	    private DoorViewModel _door1;
        private DoorViewModel _door2;
        private DoorViewModel _door3;
        private DoorViewModel _door4;
	    private AccessDurationsControlViewModel _accessDurations;
	    /// <summary>
	    /// Backing field of GroupAccessDuration; SaveCommand_Execute also reads it directly.
	    /// </summary>
	    private AccessDurationType _accessDurationType;
	    private bool _customDoorTimesLabelVisible;
	    private bool _accessSystemsRequiredLabelVisible;
	    bool _accessGroupOptionsEnabled;
        private bool _accessDoorSettingsEnabled;
	    /// <summary>
	    /// Raw delete flag; the CanDelete getter also requires CanAddNewGroup.
	    /// </summary>
	    bool _canDelete;


        /// <summary>
        /// Initializes a new instance of the AccessGroupsViewModel class.
        /// </summary> 
        public AccessGroupsViewModel()
            : base(Resources.Tab_Groups, true, false)
        {
            _provider = new AccessGroupProvider();
            TenantGroups = new ObservableCollection<TenantGroupViewModel>();
            
            // The commands are created before any flag setter runs, because the CanAddNewGroup and
            // CanDelete setters call RaiseCanExecuteChanged on them.
            AddGroupCommand = new RelayCommand(AddGroupCommand_Execute, AddGroupCommand_CanExecute);
            DeleteCommand = new RelayCommand(DeleteCommand_Execute, DeleteCommand_CanExecute);
            CancelCommand = new RelayCommand(CancelCommand_Execute, CancelCommand_CanExecute);
		    SaveCommand = new RelayCommand(SaveCommand_Execute, SaveCommand_CanExecute);
            SendToSystemCommand = new RelayCommand(SendToSystemCommand_Execute, SendToSystemCommand_CanExecute);
		}


		/// <summary>
		/// Nothing is released when the tab is left; doors, durations and groups stay loaded until
		/// the next Activate.
		/// </summary>
		protected override void Deactivate()
		{
		}

        protected override void Activate()
		{
		    //If the facility is not set, or the access system is not set, or the access system doesn't exist (new facility)
            if (CurrentFacility == null || CurrentFacility.SelectedAccessSystem == null || CurrentFacility.SelectedAccessSystem.AccessSystemName == "[no access systems]")
		    {
                // The placeholder is matched by name in the SelectedTenantGroup setter and treated
                // like no selection, which disables the group options.
                TenantGroups.Clear();
		        TenantGroups.Add(new TenantGroupViewModel() { GroupName = "[no groups]" });
                SetTenantGroup(TenantGroups.First());
                AccessSystemsRequiredLabelVisible = true;
                CustomDoorTimesLabelVisible = false;
                // The doors are unhooked and dropped so the next usable access system loads them
                // again; clearing the key makes LoadDoors query the provider.
                if (Door1 != null)
                {
                    Door1.PropertyChanged -= DoorOnPropertyChanged;
                    Door2.PropertyChanged -= DoorOnPropertyChanged;
                    Door3.PropertyChanged -= DoorOnPropertyChanged;
                    Door4.PropertyChanged -= DoorOnPropertyChanged;
                    Door1 = null;
                    Door2 = null;
                    Door3 = null;
                    Door4 = null;
                    _lastDoorFacilityAndUnitKey = string.Empty;
                }
                CanAddNewGroup = false;
                // Reloading is not an edit, so the main window's dirty flag is reset.
                ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
		    }
            else
            {
                CanAddNewGroup = true;
                AccessSystemsRequiredLabelVisible = false;
                _provider.DatabasePath = CurrentFacility.DatabasePath;
                // Groups flagged as group zero are hidden. The flag is compared with the string
                // "True", so any other value, including null, keeps the group.
                var groups = _provider.GetTenantGroups(CurrentFacility.SelectedAccessSystem.Unitkey).Where(g => g.IsGroupZero != "True").ToList();
                TenantGroups.Clear();
                foreach (var group in groups)
                {
                    TenantGroups.Add(group);
                }
                // Doors and durations load before a group is selected, because the selection
                // copies the group's schedule IDs into the doors and looks up its schedule in the
                // durations list.
                LoadDoors();
                LoadAccessDurations();

                SetTenantGroup(TenantGroups.FirstOrDefault());
                // An empty list starts a new group at once, unless this reload comes from a
                // cancel, so cancelling a new group does not immediately recreate it.
                if (!TenantGroups.Any() && !_canceling)
                {
                    AddGroupCommand.Execute(null);
                }

                ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
            }
		    
        }
		
		/// <summary>
		/// Runs the save command and reports success when Errors is null or empty afterwards.
		/// </summary>
		public override bool Save()
		{
		    SaveCommand.Execute(null);
            return string.IsNullOrEmpty(Errors);
        }

	    /// <summary>
	    /// Edits are discarded by the cancel command, which reloads the groups from the provider.
	    /// </summary>
	    public override void CancelSave()
	    {
            CancelCommand.Execute(null);
	    }

		private RelayCommand _deleteCommand;
        /// <summary>
        /// Gets the DeleteCommand.
        /// </summary>
        public RelayCommand DeleteCommand
        {
            get
            {
                return _deleteCommand;
            }

            set
            {
                if (_deleteCommand == value)
                {
                    return;
                }

                _deleteCommand = value;
                RaisePropertyChanged("DeleteCommand");
            }
        }

        /// <summary>
        /// Method to check whether the DeleteCommand command can execute.
        /// </summary>
        private bool DeleteCommand_CanExecute()
        {
            // CanDelete already folds in CanAddNewGroup, so delete is off while a new group is
            // open.
            return CanDelete;
        }

        /// <summary>
        /// Method to invoke when the DeleteCommand command is executed.
        /// </summary>
        private void DeleteCommand_Execute()
        {
            // vm.Deleted is read right after Send returns, so the user's answer is only seen if
            // the message handler shows the dialog modally.
            DeleteConfirmationModal modal = new DeleteConfirmationModal();
            modal.DeleteConfirmationText = @"Delete the group from the database";
            modal.HeaderLabelText = "DELETE CONFIRMATION";
            var vm = modal.DataContext as DeleteConfirmationModalViewModel;
            vm.Init(false);

            var message = new ShowDialogWindowOnMainWindowMessage(modal);
            Messenger.Default.Send<ShowDialogWindowOnMainWindowMessage>(message);

            if (vm.Deleted)
            {
                try
                {
                    if (vm.DeleteIsChecked)
                    {
                        // A group that still has members is not deleted; Errors reports the count
                        // instead. For example, 3 members gives a message saying the group has 3
                        // members.
                        int memberCount = _provider.GetGroupMemberCount(SelectedTenantGroup.UnitKey, SelectedTenantGroup.RID);
                        if (memberCount > 0)
                        {
                            //Display an error message
                            Errors = string.Format("This group has {0} members.  These members must be removed from the group before it can be deleted.", memberCount);
                        }
                        else
                        {
                            var result = _provider.DeleteTenantGroup(SelectedTenantGroup);
                            // DeleteTenantGroup returns error strings, and an empty result means
                            // the delete succeeded.
                            if (result.Any())
                            {
                                SetErrors(result);
                            }
                            else
                            {
                                //Delete the group from database/batches
                                TenantGroups.Remove(SelectedTenantGroup);
                                // After the removal, the first remaining group becomes the
                                // selection, or null when none are left.
                                SetTenantGroup(TenantGroups.FirstOrDefault());
                                ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures here are only logged; no error text is shown on the tab.
                    LogHelper.AddLog(ex.Message);
                }
            }
        }

        private RelayCommand _cancelCommand;
        /// <summary>
        /// Gets the CancelCommand.
        /// </summary>
        public RelayCommand CancelCommand
        {
            get
            {
                return _cancelCommand;
            }

            set
            {
                if (_cancelCommand == value)
                {
                    return;
                }

                _cancelCommand = value;
                RaisePropertyChanged("CancelCommand");
            }
        }

        /// <summary>
        /// Method to check whether the CancelCommand command can execute.
        /// </summary>
        private bool CancelCommand_CanExecute()
        {
            // Cancel is offered only while a selected group has its options enabled.
            return (AccessGroupOptionsEnabled); 
        }

        /// <summary>
        /// Method to invoke when the CancelCommand command is executed.
        /// </summary>
        private void CancelCommand_Execute()
        {
            // _canceling stops Activate from starting another new group if the list comes back
            // empty.
            _canceling = true;
			CanAddNewGroup = true;
			
            //if SelectedTenantGroup is null or blank, reload groups (most likely new group being cancelled)
            if (string.IsNullOrEmpty(SelectedTenantGroup.GroupID))
            {
                Activate();
            }
            else
            {
                // Activate replaces the list with fresh objects and selects the first one, so the
                // previous group is found again by GroupID. The plain setter is used here rather
                // than SetTenantGroup, so a GroupAccessDuration change during this selection runs
                // that setter's door-forcing branch.
                var currentGroup = SelectedTenantGroup;
				Activate();
                var selectedGroup = TenantGroups.First(g => g.GroupID == currentGroup.GroupID);
                SelectedTenantGroup = selectedGroup;
            }
            _canceling = false;
		
        }

        private RelayCommand _sendToSystemCommand;
        /// <summary>
        /// Gets the SendToSystemCommand.
        /// </summary>
        public RelayCommand SendToSystemCommand
        {
            get
            {
                return _sendToSystemCommand;
            }

            set
            {
                if (_sendToSystemCommand == value)
                {
                    return;
                }

                _sendToSystemCommand = value;
                RaisePropertyChanged("SendToSystemCommand");
            }
        }

        /// <summary>
        /// Method to check whether the SendToSystemCommand command can execute.
        /// </summary>
        private bool SendToSystemCommand_CanExecute()
        {
            // Sending depends only on a real access system being selected, not on the selected
            // group.
            var acc = CurrentAccessSystem;
            return acc != null && acc.AccessSystemName != "[no access systems]";
        }

        /// <summary>
        /// Method to invoke when the SendToSystemCommand command is executed.
        /// </summary>
        private void SendToSystemCommand_Execute()
        {
            SendDataViewModel.ShowSendDataModal(false);
        }

        private RelayCommand _saveCommand;
        /// <summary>
        /// Gets the SaveCommand.
        /// </summary>
        public RelayCommand SaveCommand
        {
            get
            {
                return _saveCommand;
            }

            set
            {
                if (_saveCommand == value)
                {
                    return;
                }

                _saveCommand = value;
                RaisePropertyChanged("SaveCommand");
            }
        }

        /// <summary>
        /// Method to check whether the SaveCommand command can execute.
        /// </summary>
        private bool SaveCommand_CanExecute()
        {
            return AccessGroupOptionsEnabled;
        }

        /// <summary>
        /// Method to invoke when the SaveCommand command is executed.
        /// </summary>
        private void SaveCommand_Execute()
        {
            List<string> errors = new List<string>();
            //first save the Access Duration if needed.
            TenantGroupViewModel groupToSave = new TenantGroupViewModel();
            // The edit is made on a copy, so the group shown in the list changes only after the
            // provider save succeeds.
            groupToSave.InjectFrom(SelectedTenantGroup);

            var durationModal = new AccessDurationModalViewModel();
            groupToSave.AccessDuration = GroupAccessDuration;
            // A duration whose RID is set is saved first through the duration modal's view model,
            // and its errors start the error list.
            if (!string.IsNullOrEmpty(AccessDurations.SelectedAccessDuration.RID))
            {
                durationModal.AccessDuration = AccessDurations.SelectedAccessDuration;
                errors = durationModal.Save().ToList();
            }

            //Save Tenant Group
            var duration = AccessDurations.SelectedAccessDuration;

            //Get Door Ids
            groupToSave.DoorScheduleID1 = Door1.IsChecked ? duration.ScheduleId : "0";
            // Each checked door gets the selected duration's ScheduleId and each unchecked door
            // gets "0", the value SetDoorCheckboxes reads back as unchecked. For example, doors 1
            // and 3 checked with schedule 5 give 5, 0, 5, 0.
            groupToSave.DoorScheduleID2 = Door2.IsChecked ? duration.ScheduleId : "0";
            groupToSave.DoorScheduleID3 = Door3.IsChecked ? duration.ScheduleId : "0";
            groupToSave.DoorScheduleID4 = Door4.IsChecked ? duration.ScheduleId : "0";
            
            //Save shared schedule
            groupToSave.SharedSchedule = duration;

            // A Modified value of "0" becomes "2"; a new group keeps the "1" set by
            // AddGroupCommand_Execute, and other values are left unchanged.
            if (groupToSave.Modified == "0")
            {
                groupToSave.Modified = "2";
            }

            // Duration errors and group errors are combined, so a failure in either one blocks the
            // success path.
            errors.AddRange(_provider.SaveTenantGroup(groupToSave).ToList());

            if (errors.Any())
            {
                SetErrors(errors);
            }
            else
            {
                CanAddNewGroup = true;
                // Door settings stay enabled only for duration types other than NoAccess and
                // FullAccess.
                AccessDoorSettingsEnabled = _accessDurationType != AccessDurationType.NoAccess && _accessDurationType != AccessDurationType.FullAccess;

                // The saved copy is matched by GroupID. A matching group is updated in place, so
                // the list keeps the same object; a copy with no match is appended.
                var newTenantGroup = TenantGroups.FirstOrDefault(g => g.GroupID == groupToSave.GroupID);
                if (newTenantGroup != null)
                    newTenantGroup.InjectFrom(groupToSave);
                else
                {
                    TenantGroups.Add(groupToSave);
                }
                SetTenantGroup(newTenantGroup ?? groupToSave);
                ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;

                MessageBox.Show("Save completed successfully");
            }
        }

        private RelayCommand _addGroupCommand;
        /// <summary>
        /// Gets the AddGroupCommand.
        /// </summary>
        public RelayCommand AddGroupCommand
        {
            get
            {
                return _addGroupCommand;
            }

            set
            {
                if (_addGroupCommand == value)
                {
                    return;
                }

                _addGroupCommand = value;
                RaisePropertyChanged("AddGroupCommand");
            }
        }

        #region AddGroupCommand Properties
        /// <summary>
        /// This flag also gates CanDelete, so its setter raises change notices for both and
        /// requeries the add command.
        /// </summary>
        public bool CanAddNewGroup 
        {
            get
            {
                return _canAddNewGroup;
            }
            set
            {
                if (_canAddNewGroup == value) return;
                _canAddNewGroup = value;
                RaisePropertyChanged("CanAddNewGroup", false);
                RaisePropertyChanged("CanDelete", false);
                AddGroupCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion
        #region AddGroupCommand Methods
    /// <summary>
    /// Method to check whether the AddGroupCommand command can execute.
    /// </summary>
    private bool AddGroupCommand_CanExecute()
    {
        return _canAddNewGroup;
    }

    /// <summary>
    /// Method to invoke when the AddGroupCommand command is executed.
    /// </summary>
    private void AddGroupCommand_Execute()
    {
        // The new group is selected but not added to TenantGroups; SaveCommand_Execute appends it
        // only after a successful save.
        if (CurrentAccessSystem == null || CurrentAccessSystem.AccessSystemName == "[no access systems]")
        {
            MessageBox.Show("Access System is required before adding Resident Groups");
        }
        else
        {
            //setup new group
            AccessGroupOptionsEnabled = true;
            AccessDoorSettingsEnabled = true;
            // Adding stays disabled until the new group is saved or cancelled, which also turns
            // delete off through the CanDelete getter.
            CanAddNewGroup = false;
            // A new group starts on the duration whose ScheduleId is "1", with all four doors on
            // schedule "1". First requires that duration to be in the loaded list.
            var duration = AccessDurations.AccessDurations.First(d => d.ScheduleId == "1");
            var group = new TenantGroupViewModel()
            {
                AccessDuration = AccessDurationType.TimedAccess,
                DoorScheduleID1 = "1",
                DoorScheduleID2 = "1",
                DoorScheduleID3 = "1",
                DoorScheduleID4 = "1",
                UnitKey = CurrentFacility.SelectedAccessSystem.Unitkey,
                SharedSchedule = duration,
                IsGroupZero = "False",
                Modified = "1"
            };

            // SetTenantGroup marks this selection as code-made, so the duration setter does not
            // force the doors.
            SetTenantGroup(group);
        }
    }
        #endregion

        private void LoadAccessDurations()
		{
			// The durations control is created once and reused; each usable Activate reloads its
			// list for the current unit key.
			if (AccessDurations == null) AccessDurations = new AccessDurationsControlViewModel();
			var durations = _provider.GetAccessDurations(CurrentFacility.SelectedAccessSystem.Unitkey);
			AccessDurations.LoadDurations(durations);
		}

		private void LoadDoors()
		{
            // Doors are fetched again only when the facility or unit key differs from the last
            // load. For example, facility 7 with unit key 2 gives "7|2", and a later Activate with
            // the same pair keeps the existing door objects and their handlers.
            var doorKey = CurrentFacility.FacilityId + "|" + CurrentFacility.SelectedAccessSystem.Unitkey;
            if (doorKey != _lastDoorFacilityAndUnitKey)
            {
                if (Door1 != null)
                {
                    Door1.PropertyChanged -= DoorOnPropertyChanged;
                }
                var doors = _provider.GetDoors(CurrentFacility.SelectedAccessSystem.Unitkey);
                foreach (var door in doors)
                {
                    // Each loaded door reports its changes to DoorOnPropertyChanged, which keeps
                    // the duration picker enabled only while at least one door is checked.
                    door.PropertyChanged += DoorOnPropertyChanged;
                    switch (door.DoorId)
                    {
                        case 1:
                            Door1 = door;
                            break;
                        case 2:
                            Door2 = door;
                            break;
                        case 3:
                            Door3 = door;
                            break;
                        case 4:
                            Door4 = door;
                            break;
                    }
                }
                _lastDoorFacilityAndUnitKey = doorKey;
            }
		}

        /// <summary>
        /// Any property change on a door, not only IsChecked, recomputes whether the duration
        /// picker is enabled.
        /// </summary>
        private void DoorOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            SetAccessDurationsEnabled();
        }

        private void SetAccessDurationsEnabled()
        {
            // The picker is enabled when at least one of the four doors is checked, and disabled
            // when none are.
            AccessDurations.IsEnabled = Door1.IsChecked || Door2.IsChecked || Door3.IsChecked || Door4.IsChecked;
        }

		private void SetDoorCheckboxes()
		{
			// Nothing changes until the doors are loaded. A schedule ID of "0" unchecks a door;
			// any other value, including null, checks it.
			if (Door1 != null)
			{
                if (SelectedTenantGroup != null)
                {
                    Door1.IsChecked = SelectedTenantGroup.DoorScheduleID1 != "0";
                    Door2.IsChecked = SelectedTenantGroup.DoorScheduleID2 != "0";
                    Door3.IsChecked = SelectedTenantGroup.DoorScheduleID3 != "0";
                    Door4.IsChecked = SelectedTenantGroup.DoorScheduleID4 != "0";
                }
                else
                {
                    Door1.IsChecked = false;
                    Door2.IsChecked = false;
                    Door3.IsChecked = false;
                    Door4.IsChecked = false;
                }

                SetAccessDurationsEnabled();
			}
		}

	    private void SetAccessDuration()
	    {
            // The group's shared schedule is looked up in the loaded durations by ScheduleId, so
            // the control selects its own list object. An unmatched ID leaves no duration
            // selected.
            if (SelectedTenantGroup != null)
            {
                var sharedSchedule = SelectedTenantGroup.SharedSchedule;
                if (sharedSchedule != null)
                {
                    var duration = AccessDurations.AccessDurations.FirstOrDefault(d => d.ScheduleId == sharedSchedule.ScheduleId);
                    AccessDurations.SelectedAccessDuration = duration;
                }
                else
                {
                    AccessDurations.SelectedAccessDuration = null;
                }
            }
            else
            {
                // With no group selected, the group options and door settings are also switched
                // off.
                AccessDurations.SelectedAccessDuration = null;
                AccessGroupOptionsEnabled = false;
				AccessDoorSettingsEnabled = false;
            }
			RaisePropertyChanged("AccessDurations.SelectedAccessDuration");

        }

        /// <summary>
        /// Door1 to Door4 are set by LoadDoors and cleared by Activate. Their setters do not move
        /// the PropertyChanged handler; the callers attach and detach it.
        /// </summary>
        public DoorViewModel Door1
        {
            get
            {
                return _door1;
            }
            set
            {
                if (_door1 == value) return;
                _door1 = value;
                RaisePropertyChanged("Door1", false);
            }
        }

        public DoorViewModel Door2
        {
			get
			{
				return _door2;
			}
			set
			{
				if (_door2 == value) return;
				_door2 = value;
				RaisePropertyChanged("Door2", false);
			}
        }

        public DoorViewModel Door3
        {
			get
			{
				return _door3;
			}
			set
			{
				if (_door3 == value) return;
				_door3 = value;
				RaisePropertyChanged("Door3", false);
			}
		}

        public DoorViewModel Door4
        {
			get
			{
				return _door4;
			}
			set
			{
				if (_door4 == value) return;
				_door4 = value;
				RaisePropertyChanged("Door4", false);
			}
        }

        public AccessDurationsControlViewModel AccessDurations
        {
            get
            {
                return _accessDurations;
            }
            set
            {
                if (_accessDurations == value) return;
                _accessDurations = value;
                RaisePropertyChanged("AccessDurations", false);
            }
        }

        /// <summary>
        /// Each change recomputes the door-settings and delete flags. Only a change made outside
        /// SetTenantGroup also forces the doors for NoAccess or FullAccess.
        /// </summary>
        public AccessDurationType GroupAccessDuration
        {
			get
			{
				return _accessDurationType;
			}
			set
			{
				if (_accessDurationType == value) return;
				_accessDurationType = value;
                RaisePropertyChanged("GroupAccessDuration");
                // NoAccess and FullAccess leave no per-door choice, so door settings are disabled
                // for them.
                bool bypass = (_accessDurationType == AccessDurationType.NoAccess || _accessDurationType == AccessDurationType.FullAccess);
                    AccessDoorSettingsEnabled = AccessGroupOptionsEnabled && !bypass;
				CanDelete = AccessGroupOptionsEnabled; //as long as it's selected can be deleted

				// This is skipped while code is selecting a group, so loading a group keeps the
				// door states it was saved with.
				if (!_codeInitiatedSelectedTenant)
				{
					if (bypass)
					{
						// FullAccess checks all four doors and selects schedule "1"; NoAccess
						// unchecks them and selects schedule "0". Either schedule must be in the
						// loaded list for First to succeed, and the result is written straight
						// onto the selected group object.
						Door1.IsChecked = _accessDurationType == AccessDurationType.FullAccess;
						Door2.IsChecked = Door1.IsChecked;
						Door3.IsChecked = Door1.IsChecked;
						Door4.IsChecked = Door1.IsChecked;
						var durationId = Door1.IsChecked ? "1" : "0";
						AccessDurations.SelectedAccessDuration = AccessDurations.AccessDurations.First(d => d.ScheduleId == durationId);
						SelectedTenantGroup.SharedSchedule = AccessDurations.SelectedAccessDuration;
					}
				}
			}
		}

        public bool CustomDoorTimesLabelVisible
        {
            get
            {
                return _customDoorTimesLabelVisible;
            }
            set
            {
                if (_customDoorTimesLabelVisible == value) return;
                _customDoorTimesLabelVisible = value;
                RaisePropertyChanged("CustomDoorTimesLabelVisible", false);
            }
        }

		public bool AccessSystemsRequiredLabelVisible
		{
			get
			{
				return _accessSystemsRequiredLabelVisible;
			}
			set
			{
				if(_accessSystemsRequiredLabelVisible == value) return;
				_accessSystemsRequiredLabelVisible = value;
				RaisePropertyChanged("AccessSystemsRequiredLabelVisible", false);
			}
		}

		/// <summary>
		/// CanDelete follows this flag, so a selected group becomes deletable once its options are
		/// enabled.
		/// </summary>
		public bool AccessGroupOptionsEnabled
		{
			get
			{
				return _accessGroupOptionsEnabled;
			}
			set
			{
				if (_accessGroupOptionsEnabled == value) return;
				_accessGroupOptionsEnabled = value;
				RaisePropertyChanged("AccessGroupOptionsEnabled", false);
				CanDelete = _accessGroupOptionsEnabled;
			}
		}	

        public bool AccessDoorSettingsEnabled
        {
            get
            {
                return _accessDoorSettingsEnabled;
            }
            set
            {
                if (_accessDoorSettingsEnabled == value) return;
                _accessDoorSettingsEnabled = value;
                RaisePropertyChanged("AccessDoorSettingsEnabled", false);
            }
        }

	    public bool CanDelete
	    {
	        get
	        {
	            // The stored flag is combined with CanAddNewGroup, so delete is off while an
	            // unsaved new group is open, even when the flag is true.
	            return _canDelete && CanAddNewGroup;
	        }
            set
            {
                if (_canDelete == value) return;
                _canDelete = value;
                RaisePropertyChanged("CanDelete", false);
                DeleteCommand.RaiseCanExecuteChanged();
            }
	    }

        /// <summary>
        /// The selection is bracketed with _codeInitiatedSelectedTenant, so the GroupAccessDuration
        /// setter treats the resulting duration change as loaded rather than chosen by the user.
        /// </summary>
        private void SetTenantGroup(TenantGroupViewModel group)
        {
            _codeInitiatedSelectedTenant = true;
            SelectedTenantGroup = group;
            _codeInitiatedSelectedTenant = false;
        }

	    private TenantGroupViewModel _selectedGroup;
        /// <summary>
        /// The order matters: doors and duration are applied first, and GroupAccessDuration is set
        /// after AccessGroupOptionsEnabled because its setter reads that flag.
        /// </summary>
        public TenantGroupViewModel SelectedTenantGroup
        {
            get
            {
                return _selectedGroup;
            }
            set
            {
                if (_selectedGroup == value) return;
                _selectedGroup = value;

                if (_selectedGroup != null && _selectedGroup.GroupName != "[no groups]")
				{
                    SetDoorCheckboxes();
	                SetAccessDuration();
	                // A group without a shared schedule is shown as custom timed, with its options
	                // disabled and the custom door times label visible.
	                if (_selectedGroup.SharedSchedule != null)
	                {
	                    AccessGroupOptionsEnabled = true;
	                    CustomDoorTimesLabelVisible = false;
                        GroupAccessDuration = _selectedGroup.AccessDuration;
	                }
	                else
	                {
	                    AccessGroupOptionsEnabled = false;
	                    CustomDoorTimesLabelVisible = true;
                        GroupAccessDuration = AccessDurationType.CustomTimed;
	                }
                }
                else
                {
                    // A null selection and the "[no groups]" placeholder both disable the group
                    // options.
                    AccessGroupOptionsEnabled = false;
                    CustomDoorTimesLabelVisible = false;
                    GroupAccessDuration = AccessDurationType.CustomTimed;
                }
                // Every selection change clears the error text and resets the main window's dirty
                // flag.
                Errors = string.Empty;
                RaisePropertyChanged("SelectedTenantGroup", false);
                ServiceLocator.Current.GetInstance<MainWindowViewModel>().CurrentTabIsDirty = false;
            }
        }

        private ObservableCollection<TenantGroupViewModel> _tenantGroups;
        public ObservableCollection<TenantGroupViewModel> TenantGroups
        {
            get
            {
                return _tenantGroups;
            }
            set
            {
                if (_tenantGroups == value) return;
                _tenantGroups = value;
                RaisePropertyChanged("TenantGroups", false);
            }
        }
        /// <summary>
        /// Returns the instance itself as a bindable property.
        /// </summary>
        public AccessGroupsViewModel CurrentTabViewModel
        {
            get { return this; }
        }
    }
}
