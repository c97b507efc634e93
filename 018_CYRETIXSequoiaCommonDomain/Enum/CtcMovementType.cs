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
		// named by the CTC client module (written for the build)
		Summary = DeclaredAndArrived, Movement = 7, LocalReferenceNumberLinkedMovement = 8, Fallback = 9,
	}
}
