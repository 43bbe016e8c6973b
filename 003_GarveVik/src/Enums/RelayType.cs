/*
 * Relay kinds numbered 1 to 5, so zero matches no member.
 */
namespace GarveVik.Enums
{
	public enum RelayType
	{
		Strike = 1,
		Shunt = 2,
		CCTV = 3,
		Alarm = 4,
		Control = 5,
	}
}
