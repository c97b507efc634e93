/*
 * Lock state of an NCTS declaration: Unlock is 0 and Lock is 1.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum NctsDeclarationLockType
	{
		Unlock = 0,
		Lock = 1
	}
}
