/*
 * Save file kinds; each Description is a file-dialog filter in "label|pattern" form.
 */
using System.ComponentModel;

namespace GarveVik.Enums
{
	public enum SaveFileType
	{
		[Description("Text file (*.txt)|*.txt")]
		Text,
		[Description("CSV file (*.csv)|*.csv")]
		Csv
	}
}
