/*
 * Acts as the main window's view model: it tracks the selected facility, the role- and
 * mode-dependent set of tabs, the dirty and unsent-data flags, the service/online/offline mode and
 * the backup reminder. The constructor reads SYSTEMMODE and SERVICEMODE from
 * Application.Current.Properties, subscribes to messenger messages, loads the facility list and
 * selects its first entry, then builds the commands. SetTabs must be called later to build the
 * tabs. Tab selection lives in the default collection view of Tabs: its CurrentChanging event can
 * veto a switch through the save/send confirmation modals, and its CurrentChanged event routes
 * into SetTab. The toggle properties, the SelectedFacility setter and the reminder tick all change
 * tabs or facilities through the same SetTab and CancelSwitchingTabs path.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using GarveVik.Enums;
using GarveVik.Models;
using GarveVik.Services.Interfaces;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.Messages;
using MileNo.ViewModels.Dialogs;
using MileNo.ViewModels.Tabs;
using MileNo.Views.Dialogs;
using MileNoCom.Enums;
using MileNoCom.Messages;
using RalviTo.LocalData;
using RalviTo.LocalData.Messages;
using RalviTo.Model;
using RalviTo.Utilities;

namespace MileNo.ViewModels
{
    public partial class MainWindowViewModel : BaseViewModel
    {
        /// <summary>
        ///     Gets or sets the _user name.
        /// </summary>
        private string _userName = string.Empty;

        /// <summary>
        ///     Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get
            {
                // The name is fetched lazily from the session. While the session name is also
                // empty, every get queries the service locator again.
                if (string.IsNullOrEmpty(_userName))
                {
                    var value = ServiceLocator.Current.GetInstance<SessionValues>();
                    _userName = value.UserName;
                }

                return _userName;
            }
            set
            {
                // Ordinal comparison, so a change only in letter case still counts as a change and
                // raises the notification.
                if (string.Equals(_userName, value, StringComparison.Ordinal)) return;
                _userName = value;
                RaisePropertyChanged("UserName");
            }
        }

        public Roles Role;

        /// <summary>
        /// Set while code, not the user, assigns SelectedFacility, so the setter skips the
        /// save/send confirmation.
        /// </summary>
        private bool _settingFacilityInCode;
        private bool _showLoadingBackground;
        private bool _showCancelBtn;
        private bool _currentTabIsDirty;
        private bool _needToSendDataToSystem;
        private bool _accountToggled;
        private bool _sendChangesToggled;
        private bool _advancedViewToggled;
        /// <summary>
        /// Set while SetTabItemsCurrentTabMessage is being sent, so tab or toggle changes caused by
        /// that message do not open the confirmation modal a second time.
        /// </summary>
        private bool _ignoreCancelQuery;
        private ObservableCollection<FacilityViewModel> _facilities;
        private FacilityViewModel _selectedFacility;
        private bool _ServiceMode;
        private DispatcherTimer _dispatcherTimer;
        /// <summary>
        /// Backup reminder interval parts. They are kept after the timer is built so the tick
        /// handler can print them in the reminder text.
        /// </summary>
        private int hours, min, sec;
        /// <summary>
        /// Makes SetTabs run only once per instance. RefreshTabs handles later mode changes.
        /// </summary>
        private bool _tabsSet;
        private SystemMode _systemMode;

        [PreferredConstructor]
        public MainWindowViewModel(IIxvadorService ixvadorService)
            : base(ixvadorService)
        {
            // SelectedFacilityChanged is sent by the SelectedFacility setter, so every facility
            // change, including the first one in this constructor, runs the newer-backup check.
            Messenger.Default.Register<ToggleLoadingOverlay>(this, ShowLoading);
            Messenger.Default.Register<SaveOperationPerformedMessage>(this, SaveOperationPerformed);
            Messenger.Default.Register<SendOperationPerformedMessage>(this, SendOperationPerformed);
            Messenger.Default.Register<SelectedFacilityChanged>(this, _ => CheckReplaceFacilityWithMostRecentBackup());
            // Both Application properties must already be present and hold a SystemMode and a
            // bool. The unboxing casts throw otherwise.
            _systemMode = (SystemMode)Application.Current.Properties["SYSTEMMODE"];
            // Runs after _systemMode is assigned, because the timer is only created in online
            // mode.
            SetUpReminderTimer();
            ServiceMode = (bool)Application.Current.Properties["SERVICEMODE"];
            if (_systemMode == SystemMode.Offline)
            {
                OAuth.SetOfflineSession("");
            }

            // EnsureFacilityDropdownHasValue runs before First, so First always finds an entry,
            // even if the shared collection starts empty.
            Facilities = ServiceLocator.Current.GetInstance<ObservableCollection<FacilityViewModel>>();
            EnsureFacilityDropdownHasValue();
            // SetFacility bypasses the confirmation modal. It still sends SelectedFacilityChanged
            // and restarts the reminder timer.
            SetFacility(Facilities.First());
            SetUpCommands();
        }

        /// <summary>
        /// Saves the previous flag and restores it afterwards instead of clearing it. A nested call
        /// therefore leaves an outer in-code assignment still marked as in-code.
        /// </summary>
        public void SetFacility(FacilityViewModel facilityVm)
        {
            var wasSettingFacilityInCode = SettingFacilityInCode;
            SettingFacilityInCode = true;
            SelectedFacility = facilityVm;
            SettingFacilityInCode = wasSettingFacilityInCode;
        }

        private void ShowLoading(ToggleLoadingOverlay obj)
        {
            // Any ShowHide value other than Show hides the overlay.
            ShowLoadingBackground = obj.ShowHide == ToggleOverlay.Show;
            ShowCancelBtn = obj.ShowCancelBttn;
            // Raised again even when the setter already raised it, so the cancel button refreshes
            // when the value did not change.
            RaisePropertyChanged("ShowCancelBtn");
        }

        /// <summary>
        ///     Saves the operation performed.
        /// </summary>
        /// <param name="message">The message.</param>
        private void SaveOperationPerformed(SaveOperationPerformedMessage message)
        {
            // Any save marks data as unsent. The flag is cleared only by a ProgramSteps send
            // message or by the send-changes modal in CancelSwitchingTabs.
            NeedToSendDataToSystem = true;
        }

        private void SendOperationPerformed(SendOperationPerformedMessage message)
        {
            if (message.SentType == SentDataType.ProgramSteps)
            {
                NeedToSendDataToSystem = false;
            }
        }

        private void SetUpReminderTimer()
        {
            if (_systemMode == SystemMode.Online)
            {
                // Convert.ToInt16 returns 0 for a missing setting and throws on non-numeric text.
                // With settings 2, 0 and 0 the interval is two hours.
                hours = Convert.ToInt16(ConfigurationManager.AppSettings["BackupReminderHours"]);
                min = Convert.ToInt16(ConfigurationManager.AppSettings["BackupReminderMin"]);
                sec = Convert.ToInt16(ConfigurationManager.AppSettings["BackupReminderSec"]);

                _dispatcherTimer = new DispatcherTimer();
                _dispatcherTimer.Tick += dispatcherTimer_Tick;
                _dispatcherTimer.Interval = new TimeSpan(hours, min, sec);
                // A DispatcherTimer keeps ticking at this interval until it is stopped, so the
                // reminder repeats.
                _dispatcherTimer.Start();
            }
        }

        public void ResetReminderTimer()
        {
            // The timer is null in offline and service modes, so this does nothing there.
            if (_dispatcherTimer != null)
            {
                // Stopping and starting again restarts the full interval from now. This is how a
                // facility change postpones the reminder.
                _dispatcherTimer.Stop();
                _dispatcherTimer.Start();
            }
        }

        /// <summary>
        ///     Ensures the facility dropdown has value.
        /// </summary>
        public void EnsureFacilityDropdownHasValue()
        {
            // The placeholder's "[no properties]" name is the value AdvancedViewCommand_Execute
            // checks to refuse acting without a real facility.
            if (!Facilities.Any())
                Facilities.Add(new FacilityViewModel(Enumerable.Empty<AccessSystemViewModel>())
                {
                    FacilityName = "[no properties]",
                    FacilityId = Guid.Empty.ToString()
                });
        }

        private void SetUpCommands()
        {
            NormalSizeCommand = new RelayCommand(NormalSizeCommandCommand_Execute);
            MinimizeCommand = new RelayCommand(MinimizeCommand_Execute);
            MaxmizeCommand = new RelayCommand(MaxmizeCommand_Execute);
            LogoutLinkCommand = new RelayCommand(LogoutLinkCommand_Execute, LogoutLinkCommand_CanExecute);

            SendToDeviceCommand = new RelayCommand(SendToDeviceCommand_Execute, SendToDeviceCommand_CanExecute);
            AdvancedViewCommand = new RelayCommand(AdvancedViewCommand_Execute, AdvancedViewCommand_CanExecute);
            AccountCommand = new RelayCommand(AccountCommand_Execute, AccountCommand_CanExecute);

            FacilityChangedCommand = new RelayCommand(FacilityChangedCommand_Execute, FacilityChangedCommand_CanExecute);
            // The Window parameter comes from the command binding and becomes the owner of the
            // service mode dialog.
            EnableServiceModeCommand = new RelayCommand<Window>(EnableServiceModeCommand_Execute,
                EnableServiceModeCommand_CanExecute);
            CancelLoading = new RelayCommand(CancelLoading_Execute);
        }

        /// <summary>
        ///     Sets the tabs.
        /// </summary>
        public void SetTabs()
        {
            // Tabs are built from the service locator only once; later mode switches go through
            // RefreshTabs.
            if (_tabsSet)
                return;
            var tabViewModels = new List<BaseTabViewModel>();
            BaseTabViewModel tabToSelect = null;

            // Initialize tabs - keep them around, create once if needed or get from serviceLocator

            if (!ServiceMode)
            {
                // Example: an online installer outside service mode gets FacilityManager,
                // Facilities, Systems, Dashboard, AccessGroups, Residents, Reports, BackUp,
                // AdvancedView, ManageAccount, SendData, with Facilities selected.
                if (CurrentSystemMode != SystemMode.Offline && CurrentUserIsInstaller)
                {
                    tabViewModels.Add(ServiceLocator.Current.GetInstance<FacilityManagerViewModel>());
                }

                var facilitiesViewModel = ServiceLocator.Current.GetInstance<FacilitiesViewModel>();
                // Outside service mode the Facilities tab is the initial selection. In service
                // mode tabToSelect stays null.
                tabToSelect = facilitiesViewModel;
                tabViewModels.Add(facilitiesViewModel);
            }

            var systemsViewModel = ServiceLocator.Current.GetInstance<SystemsViewModel>();
            // Installers get the Systems and Dashboard tabs. Other users get SystemScheduling in
            // the same position instead.
            if (CurrentUserIsInstaller)
            {
                tabViewModels.Add(systemsViewModel);
                tabViewModels.Add(ServiceLocator.Current.GetInstance<DashboardViewModel>());
            }
            else
            {
                tabViewModels.Add(ServiceLocator.Current.GetInstance<SystemSchedulingViewModel>());
            }

            tabViewModels.Add(ServiceLocator.Current.GetInstance<AccessGroupsViewModel>());
            tabViewModels.Add(ServiceLocator.Current.GetInstance<ResidentsViewModel>());
            tabViewModels.Add(ServiceLocator.Current.GetInstance<ReportsViewModel>());

            if (!ServiceMode)
                if (CurrentSystemMode != SystemMode.Offline)
                    tabViewModels.Add(ServiceLocator.Current.GetInstance<BackUpViewModel>());

            if (CurrentUserIsInstaller)
            {
                tabViewModels.Add(ServiceLocator.Current.GetInstance<AdvancedViewViewModel>());
            }

            if (!ServiceMode)
                tabViewModels.Add(ServiceLocator.Current.GetInstance<ManageAccountViewModel>());

            if (CurrentUserIsInstaller)
            {
                tabViewModels.Add(ServiceLocator.Current.GetInstance<SendDataViewModel>());
            }

            // Tabs is replaced before the view handlers are attached, because the default view
            // belongs to this new collection instance.
            Tabs = new ObservableCollection<BaseTabViewModel>(tabViewModels);

            var view = CollectionViewSource.GetDefaultView(Tabs);
            // The handlers are attached before the first MoveCurrentTo, so the initial selection
            // also goes through SetTab.
            view.CurrentChanging += Tabs_CurrentChanging;
            view.CurrentChanged += Tabs_CurrentChanged;

            if (CurrentUserIsInstaller)
            {
                // In service mode an installer has no Facilities tab, so Systems is selected
                // instead.
                view.MoveCurrentTo(tabToSelect ?? systemsViewModel);
            }
            else
            {
                view.MoveCurrentTo(tabToSelect);
            }

            // Clears any dirty state raised by tabs during their first activation, so the first
            // switch does not prompt.
            CurrentTabIsDirty = false;
            _tabsSet = true;
        }

        private void Tabs_CurrentChanged(object sender, EventArgs e)
        {
            // The view has already moved here, so inside SetTab the old and new tab are the same
            // object, and it ends up active.
            SetTab(CollectionViewSource.GetDefaultView(Tabs).CurrentItem as BaseTabViewModel);
        }

        private void Tabs_CurrentChanging(object sender, CurrentChangingEventArgs e)
        {
            if (CurrentTabIsDirty)
            {
                // Setting Cancel to true keeps the view on the current tab.
                e.Cancel = QueryCancelTabSwitchIfDirty();
            }
        }

        private bool QueryCancelTabSwitchIfDirty()
        {
            var cancel = false;

            // Only the dirty flag triggers the prompt here. An unsent-data prompt on tab change is
            // reached only through CancelSwitchingTabs when the tab is not dirty.
            if (CurrentTabIsDirty && !_ignoreCancelQuery)
            {
                var result = CancelSwitchingTabs();
                cancel = result;

                // Clearing the flag lets the pending move and the later SetTab pass without a
                // second prompt.
                if (!result) //if they don't cancel
                {
                    //reset button IsDirty is false, because the confirmation popup will say to cancel or save and 
                    // then save will cancel, if it fails and cancel will go to rever code below
                    CurrentTabIsDirty = false;
                }
                else
                {
                    _ignoreCancelQuery = true;
                    // Tells the bound tab control to show the tab that stays selected, since the
                    // UI may already have moved visually.
                    Messenger.Default.Send(new SetTabItemsCurrentTabMessage(SelectedTab));
                    _ignoreCancelQuery = false;
                }
            }

            return cancel;
        }

        public void RefreshTabs()
        {
            // Saved so the selection can be restored after the insertions below shift items.
            var currentTab = SelectedTab;

            // Restores tabs after a mode change, for example after leaving service mode. Tabs that
            // already exist are left in place, and no tab is removed.
            if (!ServiceMode)
            {
                if (CurrentSystemMode != SystemMode.Offline && CurrentUserIsInstaller)
                {
                    if (!Tabs.OfType<FacilityManagerViewModel>().Any())
                        Tabs.Insert(0, ServiceLocator.Current.GetInstance<FacilityManagerViewModel>());
                }

                if (!Tabs.OfType<FacilitiesViewModel>().Any())
                    Tabs.Insert(Tabs.OfType<FacilityManagerViewModel>().Count(), ServiceLocator.Current.GetInstance<FacilitiesViewModel>());
            }

            if (CurrentUserIsInstaller)
            {
                if (!Tabs.OfType<SystemsViewModel>().Any())
                    Tabs.Insert(2, ServiceLocator.Current.GetInstance<SystemsViewModel>());
            }

            if (CurrentSystemMode != SystemMode.Offline)
            {
                if (!Tabs.OfType<BackUpViewModel>().Any())
                    Tabs.Insert(2, ServiceLocator.Current.GetInstance<BackUpViewModel>());
            }

            if (!Tabs.OfType<ManageAccountViewModel>().Any())
                Tabs.Add(ServiceLocator.Current.GetInstance<ManageAccountViewModel>());

            RaisePropertyChanged("ShowAccountManageTab");
            // Goes through the SelectedTab setter, which moves the view back to the saved tab if
            // the insertions changed its current item.
            SelectedTab = currentTab;
        }

        /// <summary>
        ///     Cancels the switching tabs.
        /// </summary>
        public bool CancelSwitchingTabs()
        {
            // Returns true to block navigation. The save prompt takes precedence: when the tab is
            // dirty and the modal's view model is present, the send prompt below is not reached in
            // this call.
            if (CurrentTabIsDirty)
            {
                // launch modal:  Would you like to save your changes? buttons:  Cancel, Save
                var window = new SaveChangesConfirmationModal();
                var dataContext = window.DataContext as SaveChangesConfirmationModalViewModel;
                if (dataContext != null)
                {
                    // The result flags are read right after Send, so this relies on the message
                    // receiver showing the window modally before Send returns.
                    dataContext.Init();

                    var message = new ShowDialogWindowOnMainWindowMessage(window);
                    Messenger.Default.Send(message);

                    if (dataContext.Cancelled)
                    {
                        // don't allow switching tabs
                        return true;
                    }

                    if (dataContext.Saved) //user chose to update
                    {
                        // call this same method as if user clicked 'Update'
                        var result = SelectedTab.Save();

                        // if user cancelled a 2nd time, cancel navigation away.
                        // if not - allow navigation away                
                        return !result; //if save failed, return true to cancel... etc
                    }

                    // The user dismissed without saving or cancelling, so the tab reverts its
                    // edits and navigation proceeds.
                    SelectedTab.CancelSave(); //show me the original data

                    return false; //user chose not to save, so do navigate away
                }
            }

            if (NeedToSendDataToSystem)
            {
                var window = new SendChangesConfirmationModal();
                var dataContext = window.DataContext as SendChangesConfirmationModalViewModel;
                if (dataContext != null)
                {
                    dataContext.Init();

                    var message = new ShowDialogWindowOnMainWindowMessage(window);
                    Messenger.Default.Send(message);

                    if (dataContext.Cancelled)
                    {
                        // don't allow switching tabs
                        return true;
                    }

                    if (dataContext.Send) //user chose to send
                    {
                        // After the send modal opens, navigation is still blocked by returning
                        // true, even though the flag is cleared.
                        SendDataViewModel.ShowSendDataModal(false);

                        NeedToSendDataToSystem = false;

                        return true;
                    }

                    // Declining to send discards the reminder, so later changes will not prompt
                    // again until another save sets the flag.
                    NeedToSendDataToSystem = false; //do navigate away

                    return false;
                }
            }

            return false;
        }

        private ObservableCollection<BaseTabViewModel> _tabs;

        /// <summary>
        ///     Gets or sets the tabs.
        /// </summary>
        /// <value>The tabs.</value>
        public ObservableCollection<BaseTabViewModel> Tabs
        {
            get { return _tabs; }
            set
            {
                if (_tabs == value) return;
                _tabs = value;
                // SelectedTab is derived from the default view of this collection, so it changes
                // whenever the collection instance changes.
                RaisePropertyChanged("SelectedTab");
                RaisePropertyChanged("Tabs");
            }
        }

        /// <summary>
        ///     Gets or sets the selected tab.
        /// </summary>
        /// <value>The selected tab.</value>
        public BaseTabViewModel SelectedTab
        {
            get
            {
                // There is no backing field; the current item of the collection view is the only
                // record of the selected tab.
                var t = CollectionViewSource.GetDefaultView(Tabs).CurrentItem;
                return t as BaseTabViewModel;
            }
            set
            {
                if (SelectedTab != value)
                {
                    // SetTab moves the view and updates the Active flags and toggles, so assigning
                    // this property is equivalent to the user clicking a tab.
                    SetTab(value);

                    // Set value directly on bound control you're handling events for so it resolves in the UI correctly
                    RaisePropertyChanged("SelectedTab");
                }
            }
        }

        #region Tab Init

        /// <summary>
        /// Central tab switch, used by the SelectedTab setter, the view's CurrentChanged handler
        /// and the toggle properties. It deactivates the old tab and activates the new one, syncs
        /// the view, resets unrelated toggles and refreshes command availability.
        /// </summary>
        private void SetTab(BaseTabViewModel tab)
        {
            // Read before the view moves, so this is the previously current tab.
            var old = SelectedTab;
            if (old != null)
            {
                old.Active = false;
            }

            if (tab != null)
            {
                tab.Active = true;
            }

            if (tab != null)
            {
                var view = CollectionViewSource.GetDefaultView(Tabs);
                // Tabs are compared by Title, not by reference. Another tab instance with the same
                // Title is treated as already current, and the view is not moved.
                if (view.CurrentItem != null && ((BaseTabViewModel)view.CurrentItem).Title != tab.Title)
                {
                    // Cleared before MoveCurrentTo so the CurrentChanging handler does not prompt
                    // again. The move then fires CurrentChanged, which re-enters this method with
                    // the view already on the tab.
                    CurrentTabIsDirty = false;
                    view.MoveCurrentTo(tab);
                }
            }

            RaisePropertyChanged("SelectedTab");

            // Each toggle is cleared unless its own tab is the one selected. A null tab clears all
            // three.
            if (tab == null || tab.GetType() != typeof(ManageAccountViewModel))
            {
                AccountToggled = false;
            }

            if (tab == null || tab.GetType() != typeof(AdvancedViewViewModel))
            {
                AdvancedViewToggled = false;
            }

            if (tab == null || tab.GetType() != typeof(SendDataViewModel))
            {
                SendChangesToggled = false;
            }

            // These commands' CanExecute depends on the selected tab type, so they must be
            // re-queried after every switch.
            AccountCommand.RaiseCanExecuteChanged();
            SendToDeviceCommand.RaiseCanExecuteChanged();
            AdvancedViewCommand.RaiseCanExecuteChanged();

            // Any dirty state left from the previous tab is dropped; by this point the user has
            // already saved, discarded or confirmed.
            CurrentTabIsDirty = false;
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [account toggled].
        /// </summary>
        /// <value><c>true</c> if [account toggled]; otherwise, <c>false</c>.</value>
        public bool AccountToggled
        {
            get { return _accountToggled; }
            set
            {
                if (_accountToggled == value) return;
                // When the user cancels a dirty switch, the field keeps its old value and only a
                // notification is raised, so the bound toggle button reverts.
                if (HandledToggleChanged(value, "AccountToggled", typeof(ManageAccountViewModel))) return;
                //Do this again when we know they actually didn't cancel
                if (_accountToggled == value) return;
                _accountToggled = value;
                RaisePropertyChanged("AccountToggled");
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [send changes toggled].
        /// </summary>
        /// <value><c>true</c> if [send changes toggled]; otherwise, <c>false</c>.</value>
        public bool SendChangesToggled
        {
            get { return _sendChangesToggled; }
            set
            {
                if (_sendChangesToggled == value) return;
                // Same flow as AccountToggled, targeting the SendData tab.
                if (HandledToggleChanged(value, "SendChangesToggled", typeof(SendDataViewModel))) return;
                //Do this again when we know they actually didn't cancel
                if (_sendChangesToggled == value) return;
                _sendChangesToggled = value;
                RaisePropertyChanged("SendChangesToggled");
            }
        }

        /// <summary>
        /// Returns true only when turning a toggle on is vetoed by the dirty-tab prompt. Turning a
        /// toggle off, or turning it on while _ignoreCancelQuery is set, passes straight through
        /// without changing tabs.
        /// </summary>
        private bool HandledToggleChanged(bool value, string raisePropertyChanged, Type typeOfVm)
        {
            if (value)
            {
                if (!_ignoreCancelQuery)
                {
                    if (QueryCancelTabSwitchIfDirty())
                    {
                        // Raises the unchanged property name so the bound control snaps back to
                        // the stored value.
                        RaisePropertyChanged(raisePropertyChanged);
                        return true;
                    }

                    // A tab of the given type must be in Tabs, since First throws otherwise. For
                    // example, a user who is not an installer has no AdvancedView or SendData tab.
                    SetTab(Tabs.First(t => t.GetType() == typeOfVm));
                }
            }

            return false;
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [advanced view toggled].
        /// </summary>
        /// <value><c>true</c> if [advanced view toggled]; otherwise, <c>false</c>.</value>
        public bool AdvancedViewToggled
        {
            get { return _advancedViewToggled; }
            set
            {
                if (_advancedViewToggled == value) return;
                // Same flow as AccountToggled, targeting the AdvancedView tab.
                if (HandledToggleChanged(value, "AdvancedViewToggled", typeof(AdvancedViewViewModel))) return;
                //Do this again when we know they actually didn't cancel
                if (_advancedViewToggled == value) return;
                _advancedViewToggled = value;
                RaisePropertyChanged("AdvancedViewToggled");
            }
        }

        #endregion

        /// <summary>
        ///     Gets or sets the facilities.
        /// </summary>
        /// <value>The facilities.</value>
        public ObservableCollection<FacilityViewModel> Facilities
        {
            get { return _facilities; }
            set
            {
                if (_facilities == value) return;
                _facilities = value;
                RaisePropertyChanged("Facilities");
            }
        }

        /// <summary>
        ///     Gets or sets the selected facility.
        /// </summary>
        /// <value>The selected facility.</value>
        public FacilityViewModel SelectedFacility
        {
            get { return _selectedFacility; }
            set
            {
                if (_selectedFacility != value)
                {
                    // Only changes made from the UI can be vetoed. SetFacility sets
                    // SettingFacilityInCode and skips this check.
                    if (!SettingFacilityInCode && CurrentTabCancelledChange())
                    {
                        // Re-announces the unchanged SelectedFacility so the bound dropdown shows
                        // the old facility again after the veto.
                        var message = new UpdateControlLayoutsMessage(this, "SelectedFacility");
                        UpdateControlLayoutsMessage.RaisePropertyChangedAndSendUpdateControlLayouts(
                            typeof(MainWindowViewModel), this, "SelectedFacility", false, message);
                        return;
                    }

                    _selectedFacility = value;
                    RaisePropertyChanged("SelectedFacility");

                    // Sent before the access system is chosen. Its receivers, including
                    // CheckReplaceFacilityWithMostRecentBackup, run while the facility's previous
                    // access system selection is still in place.
                    Messenger.Default.Send(new SelectedFacilityChanged());

                    ResetReminderTimer();

                    if (value != null)
                    {
                        // Ensures the facility's access system dropdown has an entry before First
                        // below reads it, then selects that first entry.
                        _selectedFacility.EnsureAccessSystemDropdownHasValue();

                        _selectedFacility.SetAccessSystem(SelectedFacility.AccessSystems.First());
                    }

                    // Switching facility drops the dirty state, because the prompt above has
                    // already been answered or skipped.
                    CurrentTabIsDirty = false;
                }
            }
        }

        public void CheckReplaceFacilityWithMostRecentBackup()
        {
            // Cloud backups are only checked in online mode. In offline and service modes this
            // does nothing.
            if (_systemMode != SystemMode.Online)
            {
                return;
            }

            //Needed to get updated MostRecentBackup
            var f = IxvadorService.GetCloudFacilities(new List<string>(), base.Token).SingleOrDefault(x => x.FacilityId == SelectedFacility.FacilityId);
            if (f != null && !f.IsMostRecent(SelectedFacility.DatabasePath))
            {
                if (ConfirmUpdateFacility())
                {
                    // Copies the local database path onto the cloud record so the restore writes
                    // over the database used on this computer.
                    f.DatabasePath = SelectedFacility.DatabasePath;
                    IxvadorService.ReplaceFromBackup(f, f.MostRecentBackup, Token);
                    SelectedFacility.ReloadFrom(f);
                    // The restored data replaces whatever was being edited, so the tab no longer
                    // counts as dirty.
                    this.CurrentTabIsDirty = false;
                }
            }
        }

        private bool ConfirmUpdateFacility()
        {
            var window = new QuestionConfirmationModal();
            var dataContext = window.DataContext as QuestionConfirmationModalViewModel;
            // The modal's DataContext must be a QuestionConfirmationModalViewModel; the as-cast
            // result is used without a null check.
            dataContext.Init("A newer backup for this property was found. Do you want to update to the newest backup?", "Warning - restoring the latest backup may over-write any pending changes to the database saved on this computer.");

            var message = new ShowDialogWindowOnMainWindowMessage(window);
            Messenger.Default.Send(message);

            // Read after Send returns, so this depends on the modal being shown synchronously by
            // the message receiver.
            return dataContext.Confirmed;
        }

        /// <summary>
        ///     Currents the tab is dirty.
        /// </summary>
        /// <returns>System.Boolean.</returns>
        public bool CurrentTabCancelledChange()
        {
            var cancel = false;

            // Unlike the tab-switch path, this path also prompts when only unsent data exists, for
            // example after a save followed by a facility change.
            if (CurrentTabIsDirty || NeedToSendDataToSystem)
            {
                // launch modal:  Would you like to save your changes? buttons:  Cancel, Save
                cancel = CancelSwitchingTabs();
            }

            return cancel;
        }

        #region Properties

        /// <summary>
        ///     Gets or sets a value indicating whether [loading].
        /// </summary>
        /// <value><c>true</c> if [loading]; otherwise, <c>false</c>.</value>
        public bool ShowLoadingBackground
        {
            get { return _showLoadingBackground; }
            set
            {
                if (_showLoadingBackground == value) return;
                _showLoadingBackground = value;
                RaisePropertyChanged("ShowLoadingBackground");
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [show cancel BTN].
        /// </summary>
        /// <value><c>true</c> if [show cancel BTN]; otherwise, <c>false</c>.</value>
        public bool ShowCancelBtn
        {
            get { return _showCancelBtn; }
            set
            {
                if (_showCancelBtn == value) return;
                _showCancelBtn = value;
                RaisePropertyChanged("ShowCancelBtn");
            }
        }

        private bool SettingFacilityInCode
        {
            get { return _settingFacilityInCode; }
            set
            {
                if (_settingFacilityInCode == value) return;
                _settingFacilityInCode = value;
                RaisePropertyChanged("SettingFacilityInCode");
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [current tab is dirty].
        /// </summary>
        /// <value><c>true</c> if [current tab is dirty]; otherwise, <c>false</c>.</value>
        public bool CurrentTabIsDirty
        {
            get { return _currentTabIsDirty; }
            set
            {
                if (_currentTabIsDirty == value) return;
                _currentTabIsDirty = value;
                RaisePropertyChanged("CurrentTabIsDirty");
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [need to send data to system].
        /// </summary>
        /// <value><c>true</c> if [need to send data to system]; otherwise, <c>false</c>.</value>
        public bool NeedToSendDataToSystem
        {
            get { return _needToSendDataToSystem; }
            set
            {
                if (_needToSendDataToSystem == value) return;
                _needToSendDataToSystem = value;
                RaisePropertyChanged("NeedToSendDataToSystem");
            }
        }

        #endregion Properties

        public RelayCommand CancelLoading { get; set; }

        public void CancelLoading_Execute()
        {
            Messenger.Default.Send(new CancelLoading());
        }

        public RelayCommand FacilityChangedCommand { get; set; }

        /// <summary>
        /// The SelectedFacility setter does the work of a facility change.
        /// </summary>
        private void FacilityChangedCommand_Execute()
        {
        }

        private bool FacilityChangedCommand_CanExecute()
        {
            return true;
        }

        public bool CurrentUserIsInstaller
        {
            get
            {
                var session = ServiceLocator.Current.GetInstance<SessionValues>();
                // Evaluated fresh on every read from the session roles, so role-based visibility
                // follows the current session.
                return session.Roles.Any(r => r == Roles.Installer);
            }
        }

        public string ServiceModeImage
        {
            get
            {
                // In service or offline mode the button shows the go-online image; otherwise it
                // shows the go-offline image.
                if (ServiceMode || CurrentSystemMode == SystemMode.Offline)
                {
                    return "/MileNo;component/Resources/GoOnline.png";
                }

                return "/MileNo;component/Resources/GoOffline.png";
            }
        }

        public bool ShowServiceModeButton
        {
            get
            {
                // Reads the Application property directly instead of the cached mode, so it
                // reflects values written by GoOnline and EnableServiceModeCommand_Execute.
                var systemMode = (SystemMode)Application.Current.Properties["SYSTEMMODE"];
                if (systemMode == SystemMode.Offline)
                {
                    return false;
                }

                return CurrentUserIsInstaller;
            }
        }

        public bool ShowServiceModeImage
        {
            get { return !ShowServiceModeButton; }
        }

        public bool ShowAccountManageTab
        {
            get
            {
                var systemMode = (SystemMode)Application.Current.Properties["SYSTEMMODE"];
                // Installers see the account tab except while the application-wide mode is
                // Service.
                return CurrentUserIsInstaller && systemMode != SystemMode.Service;
            }
        }

        public RelayCommand<Window> EnableServiceModeCommand { get; set; }

        private void EnableServiceModeCommand_Execute(Window parentWindow)
        {
            bool isOno = true;
            try
            {
                // A successful Ping marks the service reachable. Any exception is treated as
                // unreachable, and that result is passed to the dialog.
                IxvadorService.Ping();
            }
            catch (Exception)
            {
                isOno = false;
            }

            var communicationModal = new ServiceModeWindow();
            var dataContext = communicationModal.DataContext as ServiceModeViewModel;
            communicationModal.Owner = parentWindow;
            dataContext.Init(isOno, ServiceMode);
            // The overlay stays visible for as long as the modal dialog is open, because
            // ShowDialog blocks until the dialog closes.
            Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Show, false));
            communicationModal.ShowDialog();
            Messenger.Default.Send(new ToggleLoadingOverlay(ToggleOverlay.Hide, false));

            // No facility chosen in the dialog means it was dismissed, so no mode changes.
            if (dataContext.SelectedFacility != null)
            {
                if (ServiceMode)
                {
                    // Leaving service mode needs no restart: the mode properties are written, the
                    // session is re-authenticated through GoOnline, and RefreshTabs restores the
                    // tabs hidden in service mode.
                    ServiceMode = !ServiceMode;
                    Application.Current.Properties["SERVICEMODE"] = ServiceMode;
                    Application.Current.Properties["SYSTEMMODE"] = SystemMode.Online;

                    var session = ServiceLocator.Current.GetInstance<SessionValues>();
                    // from service mode to online mode
                    GoOnline();
                    CurrentSystemMode = SystemMode.Online;
                    RefreshTabs();
                }
                else
                {
                    // Entering service mode marks the chosen facility on the server and then
                    // restarts the application, so the constructor rebuilds everything with
                    // SERVICEMODE true.
                    ServiceMode = !ServiceMode;
                    Application.Current.Properties["SERVICEMODE"] = ServiceMode;
                    var session = ServiceLocator.Current.GetInstance<SessionValues>();
                    try
                    {
                        IxvadorService.SetFacilityServiceMode(session.Token, ServiceMode,
                            new Guid(dataContext.SelectedFacility.FacilityId));
                    }
                    catch (Exception)
                    {
                        // If the call throws, the flag is flipped back and the server is called
                        // again with the restored value. The application restarts whether the
                        // first call succeeded or not.
                        ServiceMode = !ServiceMode;
                        IxvadorService.SetFacilityServiceMode(session.Token, ServiceMode,
                            new Guid(dataContext.SelectedFacility.FacilityId));
                    }
                    Restart();
                }

            }
        }

        private void GoOnline()
        {
            // Authenticates with the user name and protected password stored in the local
            // database, then persists Online mode both in the Application properties and in the
            // local system settings.
            using (var l = new RalviTo.LocalData.LocalData(DatabaseHelper.LocalSqlLitePath()))
            {
                var oauth = new OAuth();
                try
                {
                    // Set before the token request so GetToken receives false as its service mode
                    // argument.
                    ServiceMode = false;
                    var offlineUserName = l.GetUserName();
                    var offlinePassword = l.GetOfflinePassword(offlineUserName);
                    var unencryptedPass = EncryptionHelper.Unprotect(offlinePassword);
                    oauth.GetToken(offlineUserName, unencryptedPass, ServiceMode, true);

                    SystemMode systemMode = SystemMode.Online;
                    Application.Current.Properties["SYSTEMMODE"] = systemMode;
                    l.SetSystemSetting(new SystemSetting() { Key = "SYSTEMMODE", Value = systemMode.ToString() });

                    // Makes WPF re-query CanExecute on all commands, since several depend on the
                    // mode that just changed.
                    CommandManager.InvalidateRequerySuggested();
                }
                catch (Exception)
                {
                    // Any failure returns silently. When it happens before the settings writes,
                    // SYSTEMMODE keeps its previous value, but ServiceMode is already false.
                    return;
                }
            }
        }

        private bool EnableServiceModeCommand_CanExecute(Window parentWindow)
        {
            return true;
        }

        public RelayCommand LogoutLinkCommand { get; set; }

        private void LogoutLinkCommand_Execute()
        {
            // Logging out closes the whole application; there is no separate sign-out path here.
            Application.Current.Shutdown();
        }

        public RelayCommand MinimizeCommand { get; set; }

        private void MinimizeCommand_Execute()
        {
            var main = Application.Current.MainWindow;
            main.WindowState = WindowState.Minimized;
        }

        public RelayCommand MaxmizeCommand { get; set; }

        private void MaxmizeCommand_Execute()
        {
            var main = Application.Current.MainWindow;
            main.WindowState = WindowState.Maximized;
        }

        public RelayCommand NormalSizeCommand { get; set; }

        private void NormalSizeCommandCommand_Execute()
        {
            var main = Application.Current.MainWindow;
            main.WindowState = WindowState.Normal;
        }

        private bool LogoutLinkCommand_CanExecute()
        {
            return true;
        }

        public RelayCommand SendToDeviceCommand { get; set; }

        private void SendToDeviceCommand_Execute()
        {
        }

        private bool SendToDeviceCommand_CanExecute()
        {
            // Disabled while the SendData tab is selected. SetTab raises CanExecuteChanged on
            // every switch to keep this current.
            return SelectedTab == null || SelectedTab.GetType() != typeof(SendDataViewModel);
        }

        private bool AccountCommand_CanExecute()
        {
            // Disabled while the ManageAccount tab is selected.
            return SelectedTab == null || SelectedTab.GetType() != typeof(ManageAccountViewModel);
        }

        public RelayCommand AccountCommand { get; set; }

        private void AccountCommand_Execute()
        {
        }

        public RelayCommand AdvancedViewCommand { get; set; }

        /// <summary>
        /// Executes the Advanced View command.
        /// </summary>
        private void AdvancedViewCommand_Execute()
        {
            // The "[no properties]" placeholder added by EnsureFacilityDropdownHasValue is
            // rejected the same way as no selection.
            if (SelectedFacility == null || SelectedFacility.FacilityName == "[no properties]")
            {
                MessageBox.Show("A valid property must be selected in order to use Advanced View");
            }
            else if (SelectedTab.GetType() == typeof(AdvancedViewViewModel))
            {
                // Acts only when the AdvancedView tab is already selected, which the
                // AdvancedViewToggled setter arranges on the way in.
                var session = ServiceLocator.Current.GetInstance<SessionValues>();
                object systemMode = System.Windows.Application.Current.Properties["SYSTEMMODE"];
                if (session.ShowAdvancedViewModalConfirmation)
                {
                    // ContextIdle defers the modal until the dispatcher has finished the current
                    // layout and input work, so the tab switch renders before the confirmation
                    // appears.
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
                        (Action)(() =>
                        {
                            var window = new AdvancedViewConfirmationModal();
                            var dataContext = new AdvancedViewConfirmationModalViewModel();
                            window.DataContext = dataContext;
            
                            var message = new ShowDialogWindowOnMainWindowMessage(window);
                            Messenger.Default.Send(message);
            
                            // Runs after Send returns, so the external view starts once the
                            // confirmation modal has closed.
                            ShellToAdvancedView();
                        }));
                }
                else
                {
                    ShellToAdvancedView();
                }
            }
        }

        private void ShellToAdvancedView()
        {
            // Passes the facility's database path and its RefreshAccessSystems method, presumably
            // so access systems can be reloaded once the external view is done.
            ProcessShellHelper.ShellToAdvancedView(SelectedFacility.DatabasePath, this.SelectedFacility.RefreshAccessSystems);
        }

        private bool AdvancedViewCommand_CanExecute()
        {
            return true;
        }

        private void Restart()
        {
            // Starts a new instance from the entry assembly's location before shutting this one
            // down, so the new process reads the updated settings at startup.
            var path = System.Windows.Application.ResourceAssembly.Location;
            Process.Start(path);
            System.Windows.Application.Current.Shutdown();
        }

        public SystemMode CurrentSystemMode
        {
            get
            {
                return this._systemMode;
            }

            set
            {
                if (this._systemMode == value)
                {
                    return;
                }

                this._systemMode = value;
                // ServiceModeImage depends on this mode, so it is raised as well.
                RaisePropertyChanged("ServiceModeImage");
                RaisePropertyChanged("CurrentSystemMode");
            }
        }

        public bool ServiceMode
        {
            get
            {
                return this._ServiceMode;
            }

            set
            {
                if (this._ServiceMode != value)
                {
                    this._ServiceMode = value;
                    // ServiceModeImage also depends on this flag, so it is raised with it.
                    RaisePropertyChanged("ServiceModeImage");
                    RaisePropertyChanged("ServiceMode");
                }
            }
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Each part is padded to at least two digits. For example, 2, 0 and 30 become
            // "02:00:30", while 120 hours prints as "120".
            string time = hours.ToString().PadLeft(2, '0') + ":" + min.ToString().PadLeft(2, '0') + ":" + sec.ToString().PadLeft(2, '0');

            var message = MileNo.Properties.Resources.BackupReminderText.Replace("##HOURS##", time);
            MessageBoxResult result = MessageBox.Show(message, "Create Backup", MessageBoxButton.OKCancel);
            if (result == MessageBoxResult.OK)
            {
                // Accepting the reminder switches to the BackUp tab through the SelectedTab
                // setter, which goes through SetTab. The timer keeps running, so the reminder
                // repeats after the next interval.
                SelectedTab = ServiceLocator.Current.GetInstance<BackUpViewModel>();
            }
        }
    }
}
