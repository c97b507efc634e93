/*
 * Classifies an NCTS movement, implicitly numbered from None at 0 to DeclaredAndArrived at 3.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum NctsMovementType
	{
		None,
		Declaration,
		Arrival,
		DeclaredAndArrived
	}
}
