/*
 * Holds one credential record and the display names of its credential types. Map fills an instance
 * from a data row, and GetCredentialTypeName turns the stored integer type into its display text.
 */
using System;
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
	public class CredentialBank
	{
		/// <summary>
		/// Listed in the same order as the switch in GetCredentialTypeName, so indexes 0 to 3 give
		/// the same names as that method. One shared static array backs the CredentialTypes
		/// property of every instance.
		/// </summary>
		private static readonly String[] _credentialTypes = new string[] {"Vellalia 30 Bit Card", "Standard 26 Bit Card", "Transmitter", "Corporate 1000 35-bit Card"};

		public string[] CredentialTypes 
        {
            get { return _credentialTypes; }
        }

        public string UnitKey { get; set; }
        public int? RID { get; set; }
        public int CredentialType { get; set; }
        public int? PINNo { get; set; }
        public int? FacilityCode { get; set; }
        public int? IDCode { get; set; }
        public int SequenceNumber { get; set; }
        public int ButtonNumber { get; set; }
        public string LastModifiedDate { get; set; }
        public string DoorCode { get; set; }

        const string VELLALIA_30_BIT_CARD = "Vellalia 30 Bit Card";
        const string STANDARD_26_BIT_CARD = "Standard 26 Bit Card";
        const string TRANSMITTER = "Transmitter";
        const string CORPORATE_1000_35_BIT_CARD = "Corporate 1000 35-bit Card";

        public static CredentialBank Map(DataRow row)
        {
            // RID is converted with the non-nullable int form and then stored in a nullable
            // property. PINNo, FacilityCode and IDCode keep the nullable form, and DoorCode and
            // LastModifiedDate stay as text.
            var cBank = new CredentialBank()
                            {
                                UnitKey = row["UnitKey"].ToString(),
                                RID = row["RID"].ToValueOrDefault<int>(),
                                CredentialType = row["CredentialType"].ToValueOrDefault<int>(),
                                PINNo = row["PINNo"].ToValueOrDefault<int?>(),
                                FacilityCode = row["FacilityCode"].ToValueOrDefault<int?>(),
                                IDCode = row["IDCode"].ToValueOrDefault<int?>(),
                                SequenceNumber = row["SequenceNumber"].ToValueOrDefault<int>(),
                                ButtonNumber = row["ButtonNumber"].ToValueOrDefault<int>(),
                                LastModifiedDate = row["LastModifiedDate"].ToString(),
                                DoorCode = row["DoorCode"].ToString()
                            };
            return cBank;
        }

        public static string GetCredentialTypeName(int credentialType)
        {
            // Values 0, 1 and 2 each name their own type. The value 3 and any other number,
            // including negative or out-of-range values, fall to the default and return the 35-bit
            // card name.
            switch (credentialType)
            {
                case 0:
                    return VELLALIA_30_BIT_CARD;
                case 1:
                    return STANDARD_26_BIT_CARD;
                case 2:
                    return TRANSMITTER;
                default:
                    return CORPORATE_1000_35_BIT_CARD;
            }
        }
    }
}
