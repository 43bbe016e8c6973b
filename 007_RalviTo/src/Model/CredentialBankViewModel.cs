/*
 * Carries one row of credential listing data as display text, with Map copying each column by name
 * into a string property.
 */
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class CredentialBankViewModel
    {
        public string CredentialType { get; set; }
        public string PINN { get; set; }
        public string FacilityCode { get; set; }
        /// <summary>
        /// The Expr-numbered properties need result columns under exactly these aliases, or Map
        /// fails on the row.
        /// </summary>
        public string Expr1003 { get; set; }
        public string Expr1004 { get; set; }
        public string Expr1005 { get; set; }
        public string Expr1006 { get; set; }
        public string AssignedTo { get; set; }
        public string RID { get; set; }
        public string RID1 { get; set; }
        public string RID2 { get; set; }
        public string TenantRID { get; set; }

        /// <summary>
        /// Every value goes through ToString, so numbers arrive as text and a DBNull column becomes
        /// an empty string. A result set missing any of the twelve named columns makes the indexer
        /// throw ArgumentException.
        /// </summary>
        public static CredentialBankViewModel Map(DataRow row)
        {
            return new CredentialBankViewModel()
                       {
                           CredentialType = row["CredentialType"].ToString(),
                           PINN = row["PINN"].ToString(),
                           FacilityCode  = row["FacilityCode"].ToString(),
                           Expr1003 = row["Expr1003"].ToString(),
                           Expr1004 = row["Expr1004"].ToString(),
                           Expr1005 = row["Expr1005"].ToString(),
                           Expr1006 = row["Expr1006"].ToString(),
                           AssignedTo = row["AssignedTo"].ToString(),
                           RID = row["RID"].ToString(),
                           RID1 = row["RID1"].ToString(),
                           RID2 = row["RID2"].ToString(),
                           TenantRID = row["TenantRID"].ToString()
                       };

        }
    }
}
