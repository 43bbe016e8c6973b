/*
 * Validates, saves and loads resident credentials for a unit, opening a short-lived repository on
 * the inherited connection string for each query. SaveCredential calls ValidateCred first.
 * ValidateCred rejects a None credential type and uses CheckPinNo to check the number against the
 * repository count, marking the view model valid or invalid. A valid credential is updated when it
 * carries a record id and inserted otherwise.
 */
using System;
using System.Linq;

using RalviTo.Model;
using MileNo.Providers;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using MileNo.ViewModels.Controls;

namespace MileNo.Providers {
    public class CredentialBankProvider : BaseFacilityDataProvider {

        #region Methods - Public

        public bool ValidateCred(ResidentCredentialViewModel cred) {
            if (cred.CredentialType == GarveVik.Enums.CredentialType.None) return false;
            // Number and RecordId are converted to integers before the lookup, and the unit key
            // scopes the count.
            bool numberValid = CheckPinNo(Convert.ToInt32(cred.Number), Convert.ToInt32(cred.RecordId), cred.UnitKey);
            if (numberValid == false)
                cred.MarkNumberInvalid(MileNo.Properties.Resources.DubCredNumber);
            else
                cred.MarkNumberValid(MileNo.Properties.Resources.DubCredNumber);
            return numberValid;
        }

        public bool CheckCredNumRange(int max, int min, string unitKey) {

            using (CredentialBankRepository repo = new CredentialBankRepository(_connectionString)) {
                // Returns true when the repository reports at least one match for the range; note
                // that max is passed before min.
                return (repo.CheckCredNumRange(max, min, unitKey) > 0);
            }

        }

        #endregion Methods - Public

        #region SaveCredential

        /// <summary>
        /// Save a credential to the facilities data store
        /// </summary>
        /// <returns>The record id of the saved credential, or 0 if the credential was not valid</returns>
        public int SaveCredential(ResidentCredentialViewModel data) {
            // Stays 0 when validation fails, which the caller reads as not saved.
            int recordId = 0;
            bool isValid = ValidateCred(data);
            if (isValid) {
                using (CredentialBankRepository repo = new CredentialBankRepository(_connectionString)) {
                    CredentialBank creds = data.GetCredentialBank();

                    // A record id marks an existing row, which is updated and keeps its id;
                    // otherwise the id comes from the insert.
                    if (creds.RID.HasValue) {
                        repo.UpdateCredentialBank(creds);
                        recordId = creds.RID.Value;
                    }
                    else {
                        recordId = repo.CreateNewCredentialBank(creds);
                    }
                }
            }
            return recordId;
        }

        #endregion SaveCredential

        #region CheckPinNo

        public bool CheckPinNo(int number, int recordId, string unitKey) {
            bool creAvail;
            using (CredentialBankRepository repo = new CredentialBankRepository(_connectionString)) {
                // The number is available only when the count is zero or less; a count of 1 makes
                // ValidateCred mark it invalid.
                creAvail = (repo.CheckCredentialCount(number, recordId, unitKey) <= 0);
            }
            return creAvail;
        }

        #endregion CheckPinNo

        #region GetCredentialViewModel

        public ResidentCredentialViewModel GetCredentialViewModel(string unitKey, string recordId) {
            ResidentCredentialViewModel vm = new ResidentCredentialViewModel() { UnitKey = unitKey };
            // A recordId that does not convert yields null and is handled as a new credential.
            var id = RalviTo.Utilities.DataRowHelper.ToValueOrDefault<int?>(recordId);
            if (id.HasValue) {
                using (CredentialBankRepository repo = new CredentialBankRepository(_connectionString)) {
                    var credentials = repo.GetCredentialBanks(unitKey);
                    var cred = credentials.FirstOrDefault(x => x.RID == id);
                    if (cred != null) {
                        // When no credential in the unit matches the id, the blank view model
                        // holding only UnitKey is returned.
                        vm = ResidentCredentialViewModel.GetFromDataModel(cred);
                    }
                }
            }
            else {
                // New credentials start with default button and id code selections.
                vm.SelectedButtons = "0";
                vm.SelectedIdCode = 0;
            }
            return vm;
        }

        #endregion GetCredentialViewModel
    }
}
