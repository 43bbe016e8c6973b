/*
 * Backs a modal that creates a new access system (unit) in the selected facility's database. Init
 * points an AccessSystemProvider at that database, loads the unit types for the model list and
 * shows a hint text from resources. The save command checks the name, the selected type and name
 * uniqueness in that order, stopping at the first failure with a message in SavingErrors. On
 * success the provider creates the unit, program steps are generated for it, and the new key is
 * exposed through SavedUnitKey, with Saved set before the window closes.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using GalaSoft.MvvmLight.CommandWpf;
using CommonServiceLocator;
using GarveVik.Helpers;
using MileNo.Providers;
using MileNo.Properties;
using MileNoCom;
using MileNoCom.Enums;
using RalviTo.Repo.Access;
using RalviTo.Utilities;

namespace MileNo.ViewModels.Dialogs
{
    public class AddNewSystemModalViewModel : ViewModelBaseOverride
    {
        /// <summary>
        /// Brush for the SavingErrors text. Init sets it to black after assigning the hint, and
        /// every later change of SavingErrors sets it to red.
        /// </summary>
        private Brush _messageForegroundColor;
        private string _savingErrors;
        private UnitTypeViewModel _selectedUnitType;
        private AccessSystemProvider _provider;
        /// <summary>
        /// Key returned by CreateDefaultAccessSystem, for callers to read once Saved is true. It is
        /// assigned even when the provider returns null or empty.
        /// </summary>
        private string _savedUnitKey;
        private RelayCommand<Window> _saveNewSystemCommand;
        private RelayCommand<Window> _cancelCommand;
        private bool _saved;
        private ObservableCollection<UnitTypeViewModel> _unitTypes;
        private string _systemName;

        /// <summary>
        /// Initializes a new instance of the AddNewSystemModalViewModel class.
        /// </summary>
        public AddNewSystemModalViewModel()
            : base()
        {
            DoNotSendViewModelPropertyChanged = true;

            this.SaveNewSystemCommand = new RelayCommand<Window>(
            this.SaveNewSystemCommand_Execute,
            this.SaveNewSystemCommand_CanExecute);
            this.CancelCommand = new RelayCommand<Window>(
            this.CancelCommand_Execute);

            this.Init();
        }

        private void Init()
        {
            var mainWindowViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
            var facility = mainWindowViewModel.SelectedFacility;

            Provider = new AccessSystemProvider { DatabasePath = facility.DatabasePath };

            // The hint is assigned before the brush because the SavingErrors setter turns the
            // brush red; setting black afterwards keeps the first message black.
            SavingErrors = Resources.HT_SaveNewSys;

            this.MessageForegroundColor = Brushes.Black;

            // The provider's unit types are copied into a new collection for the model selector.
            UnitTypes = new ObservableCollection<UnitTypeViewModel>(Provider.GetUnitTypes());
        }

        public Brush MessageForegroundColor
        {
            get { return this._messageForegroundColor; }
            set
            {
                if (this._messageForegroundColor == value)
                    return;

                this._messageForegroundColor = value;
                this.RaisePropertyChanged("MessageForegroundColor");
            }
        }

        public string SavingErrors
        {
            get { return this._savingErrors; }
            set
            {
                // Uses an ordinal comparison, so assigning the same text again raises nothing and
                // leaves the brush unchanged.
                if (!string.Equals(this._savingErrors, value, StringComparison.Ordinal))
                {
                    this._savingErrors = value;
                    this.RaisePropertyChanged("SavingErrors");

                    // This also runs for the hint assigned in Init, which is why Init resets the
                    // brush afterwards.
                    this.MessageForegroundColor = Brushes.Red;
                }
            }
        }

        public AccessSystemProvider Provider
        {
            get { return this._provider; }
            set
            {
                if (this._provider == value) return;
                this._provider = value;
                this.RaisePropertyChanged("Provider");
            }
        }

        /// <summary>
        /// Each failed check returns and leaves the window open, and only the first failing check's
        /// message is shown. A name made only of spaces passes this check, because only null or
        /// empty is rejected.
        /// </summary>
        private void SaveNewSystemCommand_Execute(Window window)
        {
            if (string.IsNullOrEmpty(this.SystemName))
            {
                SavingErrors = "Unit Name is required";
                return;
            }

            if (this.SelectedUnitType == null)
            {
                this.SavingErrors = "System Model is required";
                return;
            }

            // The same Jet connection string serves both the uniqueness query and the program-step
            // generation.
            var connStr = DatabaseHelper.JetConnectionString(Provider.DatabasePath);

            // The repository is disposed by the using block before the new unit is created.
            using (var unitRepository = new UnitRepository(connStr))
            {
                if (unitRepository.UnitNameExists(this.SystemName, "0"))
                {
                    this.SavingErrors = "Unit name must be unique";
                    return;
                }
            }

            // Passes the name together with the result of Base64Encode on the selected type's
            // Description.
            var unitKey = Provider.CreateDefaultAccessSystem(this.SystemName, this.SelectedUnitType.Description.Base64Encode());

            // Program steps are generated only when a key came back. With a null or empty key,
            // nothing is generated, yet SavedUnitKey and Saved are still set and the window
            // closes.
            if (!string.IsNullOrEmpty(unitKey))
            {
                using (var unitManager = new UnitCOMManager(connStr))
                    unitManager.GenerateUnitProgramSteps(unitKey, ProgramStepsMode.NewUnit);
            }

            SavedUnitKey = unitKey;
            Saved = true;

            window.Close();
        }

        public string SavedUnitKey
        {
            get { return this._savedUnitKey; }
            set
            {
                if (string.Equals(this._savedUnitKey, value, StringComparison.Ordinal)) return;
                this._savedUnitKey = value;
                this.RaisePropertyChanged("SavedUnitKey");
            }
        }

        /// <summary>
        /// Always true, so the button is never disabled and all validation happens inside Execute.
        /// </summary>
        private bool SaveNewSystemCommand_CanExecute(Window window)
        {
            return true;
        }

        public RelayCommand<Window> SaveNewSystemCommand
        {
            get { return this._saveNewSystemCommand; }
            set
            {
                if (this._saveNewSystemCommand == value) return;
                this._saveNewSystemCommand = value;
                this.RaisePropertyChanged("SaveNewSystemCommand");
            }
        }

        /// <summary>
        /// Leaves SavedUnitKey untouched and only marks the dialog as not saved.
        /// </summary>
        private void CancelCommand_Execute(Window window)
        {
            this.Saved = false;
            window.Close();
        }

        public RelayCommand<Window> CancelCommand
        {
            get { return this._cancelCommand; }
            set
            {
                if (this._cancelCommand == value) return;
                this._cancelCommand = value;
                this.RaisePropertyChanged("CancelCommand");
            }
        }

        public bool Saved
        {
            get { return this._saved; }
            set
            {
                if (this._saved == value) return;
                this._saved = value;
                this.RaisePropertyChanged("Saved");
            }
        }

        public ObservableCollection<UnitTypeViewModel> UnitTypes
        {
            get { return this._unitTypes; }
            set
            {
                if (this._unitTypes == value) return;
                this._unitTypes = value;
                this.RaisePropertyChanged("UnitTypes");
            }
        }

        public UnitTypeViewModel SelectedUnitType
        {
            get { return this._selectedUnitType; }
            set
            {
                if (this._selectedUnitType == value)
                    return;

                this._selectedUnitType = value;
                this.RaisePropertyChanged("SelectedUnitType");
            }
        }

        public string SystemName
        {
            get { return this._systemName; }
            set
            {
                if (string.Equals(this._systemName, value, StringComparison.Ordinal)) return;
                this._systemName = value;
                this.RaisePropertyChanged("SystemName");
            }
        }
    }
}
