/*
 * Backs a modal for adding one access duration to the access system currently selected in the
 * selected facility. The constructor builds the save and cancel commands. Init then gets the
 * facility from MainWindowViewModel through the service locator, points an AccessGroupProvider at
 * its database and unit key, and prefills a new AccessDurationViewModel. The save command is
 * enabled only while the duration has a non-blank ScheduleName and a non-empty Days1, and a
 * PropertyChanged subscription on the duration re-queries it when either of them changes. Cancel
 * and a successful Save both detach that subscription and set Saved, which callers can read after
 * the window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using CommonServiceLocator;
using GarveVik.Helpers;
using MileNo.Providers;

namespace MileNo.ViewModels.Dialogs
{
    public class AccessDurationModalViewModel : ViewModelBaseOverride
    {
        /// <summary>
        /// Backs IsEnabled, which Init sets false once the access system already holds 64 or more
        /// access durations.
        /// </summary>
        private bool _isEnabled;
        /// <summary>
        /// Backs SavingErrors, which holds either the capacity message from Init or the
        /// newline-joined messages of a failed Save.
        /// </summary>
        private string _savingErrors;
        private AccessDurationViewModel _accessDuration;
        private AccessGroupProvider _provider;
        private RelayCommand<Window> _saveAccessDurationCommand;
        private RelayCommand<Window> _cancelCommand;
        /// <summary>
        /// Becomes true only after a Save that returned no errors, and false after Cancel.
        /// </summary>
        private bool _saved;

        /// <summary>
        /// Initializes a new instance of the AccessDurationModalViewModel class.
        /// </summary>
        public AccessDurationModalViewModel()
            : base()
        {
            // Set on this view model before the commands and Init assign any properties; the
            // duration object gets its own flag only during its prefill.
            DoNotSendViewModelPropertyChanged = true;

            // CanExecute is re-queried by AccessDuration_PropertyChanged, so the button follows
            // the name and days fields as the user edits them.
            this.SaveAccessDurationCommand = new RelayCommand<Window>(
            this.SaveAccessDurationCommand_Execute,
            this.SaveAccessDurationCommand_CanExecute);
            this.CancelCommand = new RelayCommand<Window>(
            this.CancelCommand_Execute);

            // Init runs last, after both commands exist, because the handler it attaches to the
            // duration calls SaveAccessDurationCommand.RaiseCanExecuteChanged.
            this.Init();
        }

        private void Init()
        {
            // Relies on the MainWindowViewModel registered in the service locator already having a
            // SelectedFacility.
            var mainWindowViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
            var facility = mainWindowViewModel.SelectedFacility;

            Provider = new AccessGroupProvider { DatabasePath = facility.DatabasePath };

            // Throws instead of opening the dialog when there is no unit key to attach the new
            // duration to.
            if (facility.SelectedAccessSystem == null)
                throw new InvalidOperationException(
                    "Access Duration Modal should never be shown if there are no access systems.");

            Provider.UnitKey = facility.SelectedAccessSystem.Unitkey;

            // The duration's flag is set around the prefill and cleared afterwards, and the
            // handler is attached only after that, so the prefill assignments never reach
            // AccessDuration_PropertyChanged.
            var ad = new AccessDurationViewModel();
            ad.DoNotSendViewModelPropertyChanged = true;
            // StartTime1 and EndTime1 are stored as strings from DateTime.ToString, so their
            // format follows the current culture; the times of day span 00:00 to 23:59.
            ad.StartTime1 = new DateTime(1899, 12, 30, 0, 0, 0).ToString();
            ad.EndTime1 = new DateTime(1899, 12, 30, 23, 59, 0).ToString();
            ad.Modified = "1";
            ad.UnitKey = facility.SelectedAccessSystem.Unitkey;
            AccessDuration = ad;
            ad.DoNotSendViewModelPropertyChanged = false;

            AccessDuration.PropertyChanged += AccessDuration_PropertyChanged;

            // Count() > 63 means 64 or more existing durations. With 63 existing, the dialog stays
            // enabled and the new duration becomes the 64th; with 64 existing, it is disabled.
            var hasMaxAccessDurations = (Provider.GetAccessDurations(facility.SelectedAccessSystem.Unitkey)).Count() > 63;
            this.IsEnabled = !hasMaxAccessDurations;

            if (hasMaxAccessDurations)
            {
                this.SavingErrors =
                    "A new Access Duration cannot be added due to hardware constraints. The limit of 64 has been reached.  Access Durations can be deleted in Advanced View.";
                this.AccessDuration.ScheduleId = "0";
            }
        }

        public bool IsEnabled
        {
            get { return this._isEnabled; }
            set
            {
                if (this._isEnabled == value)
                    return;

                this._isEnabled = value;
                this.RaisePropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Days1 and ScheduleName affect whether saving is allowed, so their changes re-query
        /// the save command.
        /// </summary>
        void AccessDuration_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Days1" || e.PropertyName == "ScheduleName")
                this.SaveAccessDurationCommand.RaiseCanExecuteChanged();
        }

        public string SavingErrors
        {
            get { return this._savingErrors; }
            set
            {
                if (!string.Equals(this._savingErrors, value, StringComparison.Ordinal))
                {
                    this._savingErrors = value;
                    this.RaisePropertyChanged("SavingErrors");
                }
            }
        }

        public AccessGroupProvider Provider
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
        /// Closes the window after Save whatever the result; on failure the error text is left in
        /// SavingErrors and Saved is not set.
        /// </summary>
        private void SaveAccessDurationCommand_Execute(Window window)
        {
            Save();
            window.Close();
        }

        /// <summary>
        /// Public so that callers can save without the command. Returns each exception message the
        /// provider reports, or an empty sequence on success. On failure, SavingErrors gets every
        /// message followed by a newline (errors "A" and "B" give "A\nB\n"), and the subscription
        /// stays attached.
        /// </summary>
        public IEnumerable<string> Save()
        {
            // ToList reads the provider's sequence once, so Any, Aggregate and Select all see the
            // same exceptions.
            var exceptions = Provider.SaveAccessDuration(this.AccessDuration).ToList();
            if (exceptions.Any())
            {
                var errors = exceptions.Aggregate(string.Empty, (current, ex) => (current + (ex.Message + "\n")));
                this.SavingErrors = errors;

                return exceptions.Select(e => e.Message);
            }
            this.Saved = true;
            this.AccessDuration.PropertyChanged -= AccessDuration_PropertyChanged;
            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// A ScheduleName made only of spaces counts as empty after Trim: "  " gives false, while "
        /// Night " with Days1 "1" gives true. Days1 is not trimmed.
        /// </summary>
        private bool SaveAccessDurationCommand_CanExecute(Window window)
        {
            var scheduleName = AccessDuration.ScheduleName == null ? string.Empty : AccessDuration.ScheduleName.Trim();
            return (!string.IsNullOrEmpty(scheduleName) && !string.IsNullOrEmpty(this.AccessDuration.Days1));
        }

        public RelayCommand<Window> SaveAccessDurationCommand
        {
            get { return this._saveAccessDurationCommand; }
            set
            {
                if (this._saveAccessDurationCommand == value) return;
                this._saveAccessDurationCommand = value;
                this.RaisePropertyChanged("SaveAccessDurationCommand");
            }
        }

        /// <summary>
        /// Detaches the handler before closing so that later changes on the duration object no
        /// longer re-query this view model's command.
        /// </summary>
        private void CancelCommand_Execute(Window window)
        {
            this.AccessDuration.PropertyChanged -= AccessDuration_PropertyChanged;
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
        public AccessDurationViewModel AccessDuration
        {
            get { return this._accessDuration; }
            set
            {
                if (this._accessDuration == value)
                    return;

                this._accessDuration = value;
                this.RaisePropertyChanged("AccessDuration");
            }
        }
    }
}
