namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum CargoInsuranceType
	{
		NotSet = 0,
		NotCovered = 1,
		Covered = 2
	}
}
