namespace MileNo.Enums
{
    /// <summary>
    /// A resident's credential slot. The values name the tenant columns CredentialID1 and
    /// CredentialID2.
    /// </summary>
    public enum CredentialNumber
    {
        ResidentCredential1 = 1,
        ResidentCredential2 = 2
    }
}
