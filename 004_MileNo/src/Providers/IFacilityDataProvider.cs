namespace MileNo.Providers
{
    /// <summary>
    /// A provider that reads and writes one facility's access database.
    /// </summary>
    public interface IFacilityDataProvider
    {
        /// <summary>
        /// Path of the facility's access database.
        /// </summary>
        string DatabasePath { get; set; }
    }
}
