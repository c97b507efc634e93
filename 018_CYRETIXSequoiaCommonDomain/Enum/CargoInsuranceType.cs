namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum CargoInsuranceType
	{
		NotSet = 0,
		NotCovered = 1,
		Covered = 2,
		// the three choices of the house bill of lading (062 HouseBillOfLadingReportPrinter)
		CoveredAtSenderName = 3,
		NotCoveredAtSenderName = 4,
		NotToBeCovered = 5
	}
}
