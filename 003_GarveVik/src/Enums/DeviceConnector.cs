/*
 * Device connectors with Description labels; NotSet is -1 and has no label.
 */
using System.ComponentModel;

namespace GarveVik.Enums
{
	public enum DeviceConnector
	{
		NotSet = -1,
		[Description("Main Keypad")]
		MainKeypad = 0,
		[Description("Connector 1 (J400)")]
		Connector1 = 1,
		[Description("Connector 2 (J407)")]
		Connector2 = 2
	}
}
