/*
 * Holds one connection set as plain strings, filled by ConnectionManager.GetConnectionSets from
 * the COM component's table.
 */
namespace MileNoCom.Models
{
    /// <summary>
    /// Desribes the available connections to a device.
    /// </summary>
    public class ConnectionSet
    {

        #region Properties

        /// <summary>
        /// For set n, Name is key "n.1" plus a space and the machine name; the other properties
        /// take keys "n.2" to "n.8" in order.
        /// </summary>
        public string Name { get; set; }
        public string ConnectTypeDisp { get; set; }
        public string ConnectType { get; set; }
        public string ConnectSetType { get; set; }
        public string PortName { get; set; }
        public string PortNumber { get; set; }
        public string ModelName { get; set; }
        public string Speed { get; set; }

        #endregion
    }
}
