/*
 * Device kinds; NoDevice is -1, Keypad is 0, each with Description text.
 */
using System.ComponentModel;

namespace GarveVik.Enums
{
	public enum DeviceType
	{
		[Description("No Device")]
		NoDevice = -1,
		[Description("Keypad")]
		Keypad = 0,
		[Description("RF Receiver")]
		RfReceiver = 1,
		[Description("Card Reader")]
		CardReader = 2
	}
}
