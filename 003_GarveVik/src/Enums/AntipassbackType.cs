/*
 * Antipassback modes; each Description attribute holds the text for its value.
 */
using System.ComponentModel;

namespace GarveVik.Enums
{
	public enum AntipassbackType
	{
		[Description("Disabled")]
		Disabled = 0,
		[Description("Timed")]
		Timed = 1,
		[Description("True: Entrance")]
		TrueEntrance = 2,
		[Description("True: Exit")]
		TrueExit = 3,
	}
}
