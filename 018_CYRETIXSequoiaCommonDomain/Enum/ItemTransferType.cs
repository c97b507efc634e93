/*
 * Marks an item transfer as Cost (1) or Sale (2); 0 names no member.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum ItemTransferType
	{
		Cost = 1,
		Sale = 2
	}
}
