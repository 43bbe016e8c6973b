namespace MileNo.Enums
{
    /// <summary>
    /// Text shown in the large message window.
    /// </summary>
    public enum LargeMessageType
    {
        TermsOfUse,
        PrivacyStatement
    }
}
