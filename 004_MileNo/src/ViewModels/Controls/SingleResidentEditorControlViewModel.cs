/*
 * Edits a single resident and saves it together with up to two credentials. Validation messages
 * from the view model, the tenant, its unit directory code and both credentials are merged into
 * one error text. Save failures are held separately in SaveErrors, and ErrorMsg joins the two.
 * Save stores both credentials first and writes their IDs onto the tenant. It then flags matching
 * credential numbers, and calls the resident provider only when no errors of any kind remain. A
 * ClearSaveErrors message from elsewhere wipes the save errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using MileNo.ViewModels;
using MileNo.Providers;
using MileNo.ServiceModels;
using MileNo.Messages;
using MileNo.Enums;
using GarveVik.Enums;

namespace MileNo.ViewModels.Controls
{
    public class SingleResidentEditorControlViewModel : BaseResidentEditorControlViewModel
    {
        private List<string> _errors = new List<string>();
        private MileNo.Providers.CredentialBankProvider _credProvider;

        public SingleResidentEditorControlViewModel()
        {
            // The registration uses this instance as recipient, so any ClearSaveErrors broadcast
            // empties SaveErrors and, through its setter, refreshes ErrorMsg.
            Messenger.Default.Register<ClearSaveErrors>(this, ClearSaveErrors);
            this.IsFocused = false;
        }

        private void ClearSaveErrors(ClearSaveErrors obj)
        {
            SaveErrors = "";
        }

        public override bool CanSave
        {
            get
            {
                // Bindings read CanSave whenever they requery it, so raising ErrorMsg here keeps
                // the displayed errors in step with each validity check.
                RaisePropertyChanged("ErrorMsg");

                if (CurrentTenant == null)
                    return false;

                // Both the tenant and its unit directory code must pass; the credentials are not
                // checked here, only in Save.
                return CurrentTenant.ValidateCheck() && CurrentTenant.UnitDirectoryCode.ValidateCheck();
            }
        }

        public string ValidationErrors
        {
            get
            {
                if (CurrentTenant == null)
                    return string.Empty;

                // Each error source yields entries whose Value is a sequence of messages, so
                // SelectMany flattens them all into one list of lines.
                var errs =
                    this.Errors.Concat(CurrentTenant.Errors)
                        .Concat(CurrentTenant.UnitDirectoryCode.Errors)
                        .Concat(Credential1.Errors)
                        .Concat(Credential2.Errors);
                return string.Join(Environment.NewLine, errs.SelectMany(e => e.Value).ToArray());
            }
        }

        private string _saveErrors;

        public string SaveErrors
        {
            get { return _saveErrors; }
            set
            {
                if (string.Equals(_saveErrors, value, StringComparison.Ordinal))
                    return;

                _saveErrors = value;
                // ErrorMsg is built from SaveErrors, so it must be re-raised along with SaveErrors
                // itself.
                RaisePropertyChanged("ErrorMsg");
                RaisePropertyChanged("SaveErrors");
            }
        }

        public override string ErrorMsg
        {
            get
            {
                // For example, validation text "A" and save text "B" give "A", a newline, then
                // "B". With no validation errors only "B" remains, with no leading blank line.
                return ValidationErrors + (string.IsNullOrEmpty(ValidationErrors) ? string.Empty : Environment.NewLine) + SaveErrors;
            }
        }

        public IEnumerable<string> Save(FacilityViewModel facility, TenantViewModel tenant)
        {
            // A fresh list is made on each call, so the list returned by an earlier Save is left
            // unchanged.
            _errors = new List<string>();
            SaveErrors = string.Empty;
            RaisePropertyChanged("ErrorMsg");

            try
            {
                var accessSystem = facility.SelectedAccessSystem;
                var databasePath = facility.DatabasePath;
                _credProvider = new CredentialBankProvider(){DatabasePath = databasePath};
                
                // Both credentials are saved and their IDs written onto the tenant before the
                // number-match check below runs.
                tenant.CredentialID1 = _credProvider.SaveCredential(this.Credential1).ToString();
                tenant.CredentialID2 = _credProvider.SaveCredential(this.Credential2).ToString();

                // A match counts only when both credentials have a type other than None and equal
                // numbers. In every other case the mismatch mark is cleared on both.
                if ((Credential1.CredentialType != CredentialType.None) && (Credential2.CredentialType != CredentialType.None) && Credential1.Number == Credential2.Number)
                {
                    Credential1.MarkNumberInvalid(Properties.Resources.CredNumbersMatch);
                    Credential2.MarkNumberInvalid(Properties.Resources.CredNumbersMatch);
                }
                else
                {
                    Credential1.MarkNumberValid(Properties.Resources.CredNumbersMatch);
                    Credential2.MarkNumberValid(Properties.Resources.CredNumbersMatch);
                }

                // ErrorMsg is read after the match marks are set, so a duplicate number, or any
                // other validation error, keeps the resident from being saved.
                if (!_errors.Any() && string.IsNullOrEmpty(ErrorMsg))
                {
                    var provider = new ResidentProvider {DatabasePath = databasePath, UnitKey = accessSystem.Unitkey};
                    _errors.AddRange(provider.Save(tenant));
                }

                if (_errors.Any() || !string.IsNullOrEmpty(ErrorMsg))
                {
                    // SaveErrors holds only provider messages. When the block is reached through
                    // validation errors alone, it becomes empty and ErrorMsg still shows the
                    // validation text.
                    SaveErrors = string.Join(Environment.NewLine, _errors.ToArray());
                    RaisePropertyChanged("ErrorMsg");
                }
            }
            catch (Exception ex)
            {
                // An exception's message replaces SaveErrors but is not added to the returned
                // list.
                SaveErrors = ex.Message;
                RaisePropertyChanged("ErrorMsg");
            }

            // Only provider errors are returned, so an empty result does not prove the resident
            // was saved; callers should also check ErrorMsg.
            return _errors;
        }
    }
}
