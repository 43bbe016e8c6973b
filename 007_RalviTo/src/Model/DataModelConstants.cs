/*
 * String constants: a Jet OLE DB connection-string template and MAX queries whose {0} takes a path
 * or table name, codes marking a record's edit state, and a default WPF image resource path.
 */
namespace RalviTo.Model
{
    public static class DataModelConstants
    {

        public const string PROVIDER_DATA_SOURCE = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};";
        public const string SELECT_MAX_RID = @"Select Max(RID) as MaxID FROM {0}";
        public const string SELECT_MAX_TENANTID = @"Select Max(TenantID) as MaxID FROM Tenants";

        public const string ExistingUnmodifiedRecord = "0";
        public const string NewRecord = "1";
        public const string UpdatedRecord = "2";
        public const string SoftDeletedRecord = "3";
        public const string DefaultWPFImage = @"/MileNo;component/Resources/4to5Ratio.png";
    }
}
