/*
 * Two backup kinds, numbered from 1: database or tenant images.
 */
namespace GarveVik.Enums
{
	public enum BackUpType
	{
		Database = 1,
		TenantImages = 2
	}
}
