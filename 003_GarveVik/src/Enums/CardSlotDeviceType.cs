/*
 * Card slot device kinds; None is -1, the others number from 1.
 */
using System.ComponentModel;

namespace GarveVik.Enums
{
	public enum CardSlotDeviceType
	{
		[Description("None")]
		None = -1,
		[Description("RF Receiver")]
		RfReceiver = 1,
		[Description("Card Reader")]
		CardReader = 2
	}
}
