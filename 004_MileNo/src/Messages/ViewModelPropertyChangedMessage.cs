using System;
using System.ComponentModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using GarveVik.Models;
using MileNo.ViewModels;
using MileNo.ViewModels.Controls.Systems;

namespace MileNo.Messages
{
    /// <summary>
    /// Carries the view model whose layout other controls should refresh, plus an optional payload.
    /// The view model is required; the payload may be null.
    /// </summary>
    public class UpdateControlLayoutsMessage : NotificationMessage
    {
        private ViewModelBaseOverride _viewModel;
        private object _infoForUpdate;

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public ViewModelBaseOverride ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                _viewModel = value;
            }
        }

        /// <summary>
        /// Gets or sets the info for update.
        /// </summary>
        /// <value>The info for update.</value>
        public object InfoForUpdate
        {
            get
            {
                return _infoForUpdate;
            }
            set
            {
                _infoForUpdate = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateControlLayoutsMessage"/> class.
        /// </summary>
        /// <param name="viewModel">Represents the item that should be given to other controls for updating their views for this viewModel.</param>
        /// <param name="infoForUpdate">The info for update.</param>
        public UpdateControlLayoutsMessage(ViewModelBaseOverride viewModel, object infoForUpdate)
            : base("UpdateControlLayoutsMessage")
        {
            if (viewModel == null)
                throw new ArgumentNullException("viewModel");

            ViewModel = viewModel;
            InfoForUpdate = infoForUpdate;
        }

        /// <summary>
        /// This static method will do all the work necessary to satisfy the needs of what gets triggered when the tab
        /// control changes the currently shown tab.
        /// </summary>
        /// <param name="tabType">The selected tab item parent view model type. This is used to decide if a
        /// PropertyChanged event should be triggered for the property name given.</param>
        /// <param name="viewModel">The view model represents the tab item parent vm that contains the data for the 
        /// view to update with.</param>
        /// <param name="propertyName">The name of the property that triggered the parent view model's PropertyChanged event.</param>
        /// <param name="setDirtyWithPropertyChanged">Passed on to the view model's RaisePropertyChanged method.</param>
        /// <param name="msg">This is the actual message that is sent.</param>
        public static void RaisePropertyChangedAndSendUpdateControlLayouts(Type tabType, ViewModelBaseOverride viewModel,
                                                                           string propertyName, bool setDirtyWithPropertyChanged,
                                                                           UpdateControlLayoutsMessage msg)
        {
            // Queued at ContextIdle and returns at once, so the property change and the message
            // happen only after pending input, layout and render work. Needs Application.Current,
            // which is null outside a running WPF application.
            System.Windows.Application.
                Current.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    // The selected tab is checked when the queued work runs, not when this method
                    // is called. If the user has switched tabs in between, nothing is raised or
                    // sent. SelectedTab must not be null at that point.
                    var mainWinVm = CommonServiceLocator.ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                    var currTabType = mainWinVm.SelectedTab.GetType();
                    // The type must match exactly; a subclass of tabType does not count. Passing
                    // typeof(MainWindowViewModel) skips the tab check.
                    if (currTabType == tabType || tabType == typeof(MainWindowViewModel))
                    {
                        // PropertyChanged handlers run before any recipient of the message.
                        viewModel.RaisePropertyChanged(propertyName, setDirtyWithPropertyChanged);
                        Messenger.Default.Send(msg);
                    }
                }), System.Windows.Threading.DispatcherPriority.ContextIdle, null);
        }
    }

    #region RaiseSaveManagerClickedMessage/SaveManagerClickedEventArgs
    /// <summary>
    /// SaveSucceeded starts false and is settable, so a recipient can report the outcome. MVVM
    /// Light's Send delivers synchronously, so the value can be read once Send returns.
    /// </summary>
    public class RaiseSaveManagerClickedMessage : NotificationMessage
    {
        public RaiseSaveManagerClickedMessage()
            : base("RaiseSaveManagerClickedMessage")
        {
        }
        private bool _saveSucceeded;
        /// <summary>
        /// Indicates that the save manager buttons SaveSucceeded.
        /// </summary>
        public bool SaveSucceeded
        {
            get { return _saveSucceeded; }
            set
            {
                _saveSucceeded = value;
            }
        }
    }

    /// <summary>
    /// Event form of the same SaveSucceeded flag; it also starts false.
    /// </summary>
    public class SaveManagerClickedEventArgs : EventArgs
    {
        private bool _saveSucceeded;
        /// <summary>
        /// Indicates that the save manager buttons SaveSucceeded.
        /// </summary>
        public bool SaveSucceeded
        {
            get { return _saveSucceeded; }
            set
            {
                _saveSucceeded = value;
            }
        }
    }
    #endregion RaiseSaveManagerClickedMessage/SaveManagerClickedEventArgs

    #region SetTabItemsCurrentTabMessage
    /// <summary>
    /// SetToTab is not checked for null.
    /// </summary>
    public class SetTabItemsCurrentTabMessage : NotificationMessage
    {
        private BaseTabViewModel _setToTab;
        /// <summary>
        /// Initializes a new instance of the <see cref="SetTabItemsCurrentTabMessage"/> class.
        /// </summary>
        /// <param name="setToTab">The tab to set as current.</param>
        public SetTabItemsCurrentTabMessage(BaseTabViewModel setToTab)
            : base("SetTabItemsCurrentTabMessage")
        {
            SetToTab = setToTab;
        }

        /// <summary>
        /// Gets or sets the set to tab.
        /// </summary>
        /// <value>The set to tab.</value>
        public BaseTabViewModel SetToTab
        {
            get
            {
                return _setToTab;
            }
            set
            {
                _setToTab = value;
            }
        }
    }
    #endregion

    #region SetManageAccountPasswordMessage
    /// <summary>
    /// The notification text is empty, so recipients can tell this message apart only by its type.
    /// </summary>
    public class SetManageAccountPasswordMessage : NotificationMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetManageAccountPasswordMessage"/> class.
        /// </summary>
        public SetManageAccountPasswordMessage()
            : base(string.Empty)
        {
        }
    }
    #endregion

    #region ViewModelPropertyChangedMessage
    /// <summary>
    /// Neither argument is checked for null. The constructor takes the property name first and the
    /// view model second.
    /// </summary>
    public class ViewModelPropertyChangedMessage : NotificationMessage
    {
        private string _propertyName;
        private ViewModelBaseOverride _viewModel;

        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName = value;
            }
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public ViewModelBaseOverride ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                _viewModel = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewModelPropertyChangedMessage"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="propertyName">Name of the property.</param>
        public ViewModelPropertyChangedMessage(string propertyName, ViewModelBaseOverride viewModel)
            : base("ViewModelPropertyChangedMessage")
        {
            PropertyName = propertyName;
            ViewModel = viewModel;
        }
    }
    #endregion RaisePropertyChangedMessage.

    #region FacilityManagerListChanged

    /// <summary>
    /// Message to notify additions and deletions in the list of facility managers
    /// </summary>
    public class FacilityManagerListChangedMessage : NotificationMessage
    {
        ListChangedType _listChangeType;
        /// <summary>
        /// Gets or sets the type of the list change.
        /// </summary>
        /// <value>The type of the list change.</value>
        public ListChangedType ListChangeType
        {
            get { return _listChangeType; }
            set
            {
                _listChangeType = value;
            }
        }


        FacilityManager _manager;
        /// <summary>
        /// Gets or sets the manager.
        /// </summary>
        /// <value>The manager.</value>
        public FacilityManager Manager
        {
            get { return _manager; }
            set
            {
                _manager = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacilityManagerListChangedMessage"/> class.
        /// </summary>
        /// <param name="manager">The manager that was added or deleted</param>
        /// <param name="listChangeType"></param>
        public FacilityManagerListChangedMessage(FacilityManager manager, ListChangedType listChangeType)
            : base("FacilityManagerListChangedMessage")
        {
            // Only additions and deletions may be reported; any other ListChangedType throws
            // ArgumentOutOfRangeException. The manager itself is not checked for null.
            if (listChangeType != ListChangedType.ItemAdded && listChangeType != ListChangedType.ItemDeleted)
            {
                throw new ArgumentOutOfRangeException("listChangeType", "ManagerListChangedMessage.ListChangeType can only be added and deleted;");
            }
            ListChangeType = listChangeType;
            Manager = manager;
        }
    }
    #endregion

    #region AccessSystemListChanged

    /// <summary>
    /// Message to notify changes in the list of access systems
    /// </summary>
    public class AccessSystemListChanged : NotificationMessage
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessSystemListChanged"/> class.
        /// </summary>
        public AccessSystemListChanged()
            : base("AccessSystemsListChanged")
        {
        }
    }
    #endregion

    internal class AccessSystemSaveError : NotificationMessage
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        public string ErrorMessage;

        public AccessSystemSaveError()
            : base("AccessSystemSaveError")
        {

        }

        public AccessSystemSaveError(string message)
            : base("AccessSystemSaveError")
        {
            ErrorMessage = message;
        }
    }

    /// <summary>
    /// Message to notify that we need to cancel the loading
    /// </summary>
    internal class CancelLoading : NotificationMessage
    {
        public CancelLoading()
            : base("CancelLoading")
        {

        }
    }

    /// <summary>
    /// Message to notify the clearing of save errors.
    /// </summary>
    internal class ClearSaveErrors : NotificationMessage
    {
        public ClearSaveErrors()
            : base("ClearSaveErrors")
        {

        }
    }

    /// <summary>
    /// Message to notify the deactivation of a module
    /// </summary>
    internal class FacilityTabDeactivate : NotificationMessage
    {
        public FacilityTabDeactivate()
            : base("FacilityTabDeactivate")
        {

        }
    }
}
