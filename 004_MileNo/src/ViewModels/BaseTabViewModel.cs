using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using MileNo.Messages;
using System.Windows.Controls;
using MileNo.Providers;
using MileNoCom.Models;
using System.Collections.Generic;
using System;
using GalaSoft.MvvmLight.Ioc;
using GarveVik.Services.Interfaces;
using GarveVik.Enums;
using System.Linq;
using BrimeMex.Models;
using BrimeMex.Models.APIResults;
using MileNo.ViewModels.Tabs;
using MileNo.ServiceModels;

namespace MileNo.ViewModels
{
    /// <summary>
    /// Base for main-window tabs. Setting Active runs Activate or Deactivate. It can also listen
    /// for access-system changes, but only while the tab is active.
    /// </summary>
    public abstract class BaseTabViewModel : BaseViewModel
    {
        #region CTOR

        private bool _listenToAccessSystemChangedWhileActive;
        private bool _listeningToAccessSystemChanged;
        private bool _ignorePropertyChanged;

        private bool _showTab;

        private MainWindowViewModel _parentViewModel;

        /// <summary>
        /// if the tab is activated by highlighting it, then activate is called
        /// when is is no longer active, deactivated is called
        /// </summary>
        private bool _active;

        private string _errors;

        /// <summary>
        /// child classes can use this to perform functionality
        /// when they are active
        /// </summary>
        protected abstract void Activate();

        /// <summary>
        /// child classes can use this to perform functionality
        /// when they are no longer active
        /// </summary>
        protected abstract void Deactivate();

        /// <summary>
        /// children classes can use this to save the tab
        /// </summary>
        public abstract bool Save();

        /// <summary>
        /// child classes can use this to cancel out of a tab
        /// </summary>
        public abstract void CancelSave();


        /// <summary>
        /// When listenToAccessSystemChangedWhileActive is true, an access-system change calls
        /// Activate again while the tab is active.
        /// </summary>
        public BaseTabViewModel(string title, IIxvadorService ixvadorService, bool listenToAccessSystemChangedWhileActive = false, bool ignorePropertyChanged = false)
            : base(ixvadorService)
        {
            _listenToAccessSystemChangedWhileActive = listenToAccessSystemChangedWhileActive;
            Title = title;
            ShowTab = true;
            IgnorePropertyChanged = ignorePropertyChanged;

        }

        public BaseTabViewModel(string title, bool listenToAccessSystemChangedWhileActive = false, bool ignorePropertyChanged = false)
            : base()
        {
            _listenToAccessSystemChangedWhileActive = listenToAccessSystemChangedWhileActive;
            Title = title;
            ShowTab = true;
            IgnorePropertyChanged = ignorePropertyChanged;
        }

        #endregion

        public bool IgnorePropertyChanged
        {
            get { return _ignorePropertyChanged; }
            set
            {
                if (_ignorePropertyChanged == value) return;

                _ignorePropertyChanged = value;

                RaisePropertyChanged("IgnorePropertyChanged", false);
            }
        }

        /// <summary>
        /// Determines if an information tab shows to the user or not
        /// </summary>
        public bool ShowTab
        {
            get { return _showTab; }
            set
            {
                if (_showTab == value) return;

                _showTab = value;

                RaisePropertyChanged("ShowTab", false);
            }
        }

        /// <summary>
        /// Handler for Access System change messages
        /// </summary>
        /// <param name="msg"></param>
        private void AccessSystemChanged(AccessSystemSelectionChanged msg)
        {
            Activate();
        }

        protected FacilityViewModel CurrentFacility
        {
            get
            {
                // Read fresh on every access, so it always follows the facility currently selected
                // in the main window.
                return ServiceLocator.Current.GetInstance<MainWindowViewModel>().SelectedFacility;
            }
        }

        protected AccessSystemViewModel CurrentAccessSystem
        {
            get
            {
                var facility = CurrentFacility;
                // Null when no facility is selected.
                return facility != null ? facility.SelectedAccessSystem : null;
            }
        }

        public MainWindowViewModel ParentVM
        {
            get
            {
                // The main window view model is looked up once and then cached for the life of the
                // tab.
                return _parentViewModel ?? (_parentViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>());
            }
        }

        /// <summary>
        /// The name of this information tab.
        /// </summary>
        string _title = "Default Title";
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title == value) return;

                _title = value;

                RaisePropertyChanged("Title", false);
            }
        }



        /// <summary>
        /// if the tab is activated by highlighting it, then activate is called
        /// when is is no longer active, deactivated is called
        /// </summary>
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    RaisePropertyChanged("Active", false);
                }

                // This runs even when the value did not change. Setting Active to true again calls
                // Activate again and reloads the tab.
                if (_active)
                {
                    //Enable listening to the appropriate messages
                    if (_listenToAccessSystemChangedWhileActive && !_listeningToAccessSystemChanged)
                    {
                        Messenger.Default.Register<AccessSystemSelectionChanged>(this, AccessSystemChanged);
                        _listeningToAccessSystemChanged = true;
                    }


                    Activate();
                }
                else
                {
                    //Disable listening to the appropriate messages
                    if (_listenToAccessSystemChangedWhileActive && _listeningToAccessSystemChanged)
                    {
                        Messenger.Default.Unregister<AccessSystemSelectionChanged>(this, AccessSystemChanged);
                        _listeningToAccessSystemChanged = false;
                    }
                    Deactivate();
                }
            }
        }

        /// <summary>
        /// Called after each tab operates to notify the user of the results
        /// </summary>
        protected void SetErrors(BackUpApiResult<RegistrationResult> result)
        {
            if (!string.IsNullOrEmpty(result.error))
            {
                // Errors is replaced here, and then any ErrorList entries are appended with no
                // separator.
                Errors = result.error + ":" + result.error_description;
            }

            // for posts
            if (result.Result != null && result.Result.ErrorList != null && result.Result.ErrorList.Any())
            {
                foreach (var error in result.Result.ErrorList)
                {
                    Errors += error;
                }
            }
        }

        protected void SetErrors(IEnumerable<string> errors)
        {
            // With an empty list, the Errors already shown are kept rather than cleared.
            if (errors.Any())
            {
                // empty the error result
                var errorResult = string.Empty;

                // iterate through the errors and add their text to the container
                foreach (var error in errors)
                {
                    // Each error goes on its own line. For example, ["a","b"] gives "a\nb\n".
                    errorResult += error + "\n";
                }

                // set the errors being displayed in the UI
                Errors = errorResult;
            }
        }

        public string Errors
        {
            get
            {
                return _errors;
            }
            set
            {
                if (String.Equals(_errors, value, StringComparison.Ordinal)) return;

                _errors = value;
                RaisePropertyChanged("Errors");
                // ErrorMsg is also notified, so anything bound to ErrorMsg refreshes whenever
                // Errors changes.
                RaisePropertyChanged("ErrorMsg");
            }
        }

        /// <summary>
        /// Some operations of the application should not affect the state of certain tabs.
        /// These tabs are ignored when changing access systems
        /// </summary>
        public static readonly Type[] TabsToIgnoreWhenChangingAccessSystem = new Type[] { typeof(FacilityManagerViewModel), typeof(FacilitiesViewModel), typeof(ManageAccountViewModel) };
    }
}
