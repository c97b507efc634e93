namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum CtcMovementType
	{
		Declaration = 1,
		Arrival = 2,
		DeclaredAndArrived = 3,
	}
}
