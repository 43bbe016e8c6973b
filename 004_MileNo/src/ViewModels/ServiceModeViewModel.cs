/*
 * Backs the service mode dialog. It copies the main window's facility list and selection, and
 * tracks whether the connection is usable and whether service mode is already on, choosing label
 * and button text from the latter. Both window commands close the dialog. Enable keeps the dialog
 * open while the placeholder facility is selected and is enabled only with a valid connection.
 * Cancel clears SelectedFacility first, so it is null after the window closes.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;
using System.Collections.ObjectModel;
using System.Windows;

namespace MileNo.ViewModels
{
    public class ServiceModeViewModel: ViewModelBaseOverride
    {
        private bool _validConnection;
        private bool _currentlyInServiceMode;
        private ObservableCollection<FacilityViewModel> _facilities;
        private FacilityViewModel _selectedFacility;

        /// <summary>
        /// This constructor is only used by vs designer and the framework in ToolBarView
        /// </summary>
        [PreferredConstructor]
        public ServiceModeViewModel()
        {
            DoNotSendViewModelPropertyChanged = true;
            EnableServiceModeCommand = new RelayCommand<Window>( EnableServiceModeCommand_Execute, EnableServiceModeCommand_CanExecute);
            CancelCommand = new RelayCommand<Window>(CancelCommand_Execute, CancelCommand_CanExecute);
            // Starts as a valid connection and not in service mode; Init can be called again later
            // with real values.
            Init( true, false);
        }

        
        public void Init(bool validConnection, bool currentlyInServiceMode)
        {
            CurrentlyInServiceMode = currentlyInServiceMode;
            var mainViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
            // The new collection copies the main window's facilities, so later additions or
            // removals there do not show up here, though the FacilityViewModel instances are
            // shared.
            Facilities = new ObservableCollection<FacilityViewModel>( mainViewModel.Facilities );
            // The same instance as the main window's selection, which is one of the copied items,
            // so reference comparison in the setter matches it.
            SelectedFacility = mainViewModel.SelectedFacility;
        
            ValidConnection = validConnection;
        }

        public bool ValidConnection
        {
            get
            {
                return _validConnection;
            }
            set
            {
                if (_validConnection == value) return;
                _validConnection = value;
                RaisePropertyChanged("ValidConnection");
            }
        }

        public bool CurrentlyInServiceMode
        {
            get
            {
                return _currentlyInServiceMode;
            }
            set
            {
                if (_currentlyInServiceMode == value) return;
                _currentlyInServiceMode = value;
                RaisePropertyChanged("CurrentlyInServiceMode");
                RaisePropertyChanged("EnableServiceModeButtonText");
                RaisePropertyChanged("ServiceModePropertiesLabel");
            }
        }

	    /// <summary>
	    /// This text and EnableServiceModeButtonText depend only on _currentlyInServiceMode, which
	    /// is why its setter raises their notifications.
	    /// </summary>
	    public string ServiceModePropertiesLabel
	    {
		    get
		    {
			    if (_currentlyInServiceMode)
				    return "Current Property in Service Mode:";
			    return "Select Property to enable Service Mode:";
		    }
	    }

	    public string EnableServiceModeButtonText
        {
            get
            {
                if (_currentlyInServiceMode)
                    return "GO ONLINE";
                return "ENABLE SERVICE MODE";
            }
        }

		private RelayCommand<Window> _disableCloudCommand;

		public RelayCommand<Window> EnableServiceModeCommand
		{
			get { return _disableCloudCommand; }
			set
			{
				if (ReferenceEquals(_disableCloudCommand, value)) return;
				_disableCloudCommand = value;
				RaisePropertyChanged("EnableServiceModeCommand");
			}
		}

		private void EnableServiceModeCommand_Execute(Window window)
		{
			// A name equal to the sentinel means the placeholder facility is selected, and the
			// window then stays open.
			if (SelectedFacility.FacilityName == FacilityViewModel.NO_FACILITIES)
			{
				System.Windows.MessageBox.Show("A valid Property must be selected in order to enable service mode.");
			}
			else
				window.Close();
		}

		private bool EnableServiceModeCommand_CanExecute(Window window)
		{
			// The window argument is ignored; only the connection flag decides.
			return ValidConnection;
		}

		private RelayCommand<Window> _cancelCommand;

		public RelayCommand<Window> CancelCommand
		{
			get { return _cancelCommand; }
			set
			{
				if (ReferenceEquals(_cancelCommand, value)) return;
				_cancelCommand = value;
				RaisePropertyChanged("CancelCommand");
			}
		}

		private void CancelCommand_Execute(Window window)
		{
			// Leaves SelectedFacility null once the window closes, while the enable path keeps the
			// chosen facility.
			SelectedFacility = null;
			window.Close();
		}

		private bool CancelCommand_CanExecute(Window window)
		{
			return true;
		}

        public ObservableCollection<FacilityViewModel> Facilities
        {
            get
            {
                return _facilities;
            }
            set
            {
                if (ReferenceEquals(_facilities, value)) return;
                _facilities = value;
                RaisePropertyChanged("Facilities");
            }
        }

        public FacilityViewModel SelectedFacility
        {
            get
            {
                return _selectedFacility;
            }
            set
            {
                if (ReferenceEquals(_selectedFacility, value)) return;
                _selectedFacility = value;
                RaisePropertyChanged("SelectedFacility");
            }
        }

    }
}
