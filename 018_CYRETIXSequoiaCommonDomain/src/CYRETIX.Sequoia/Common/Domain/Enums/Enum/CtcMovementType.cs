namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum CtcMovementType
	{
		Declaration = 1,
		Arrival = 2,
		DeclaredAndArrived = 3,
		// named by the CTC movement rules of 161_Common
		Outgoing = 4,
		Return = 5,
		Roll = 6,
	}
}
