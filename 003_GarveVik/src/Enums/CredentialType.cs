using System.ComponentModel;

namespace GarveVik.Enums
{
	/// <summary>
	/// Credential formats; None is -1, and 0 is the Vellalia 30-bit format.
	/// </summary>
	public enum CredentialType
	{
		[Description("None")]
		None = -1,
		[Description("Vellalia 30 bit credential")]
		Vellalia30BitCard = 0,
		[Description("Standard 26 bit credential")]
		Standard26BitCard = 1,
		[Description("Transmitter")]
		Transmitter = 2,
	}
}
