/*
 * Builds a credential report row for a credential bank entry that is not assigned to anyone,
 * filling fields inherited from BaseCredentialReportServiceModel.
 */
using RalviTo.Model;

namespace MileNo.ServiceModels
{
    public class UnAssignedCredentialReportServiceModel : BaseCredentialReportServiceModel
    {

        /// <summary>
        /// IDCode, SequenceNumber and ButtonNumber are filled only when CredentialType equals 2 and
        /// are null otherwise. AssignedTo is always "Unassigned" and TenantRID is always an empty
        /// string.
        /// </summary>
        public static UnAssignedCredentialReportServiceModel Map(CredentialBank bank)
        {
            return new UnAssignedCredentialReportServiceModel()
            {
                IDCode = !bank.CredentialType.Equals(2)? null :bank.IDCode.ToString(),
                SequenceNumber = !bank.CredentialType.Equals(2) ? null : bank.SequenceNumber.ToString(),
                ButtonNumber = !bank.CredentialType.Equals(2) ? null : bank.ButtonNumber.ToString(),
                CredentialType = CredentialBank.GetCredentialTypeName(bank.CredentialType),
                PINNO = bank.PINNo.ToString(),
                FacilityCode = bank.FacilityCode.ToString(),
                AssignedTo = "Unassigned",
                CredentialBankRID = bank.RID.ToString(),
                TenantRID =  string.Empty,
            };
        }

       
    }

}
