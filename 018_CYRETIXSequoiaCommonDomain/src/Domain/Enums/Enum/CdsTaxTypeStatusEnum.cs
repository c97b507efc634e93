namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum CdsTaxTypeStatusEnum
	{
		None,
		Indicative,
		Provisional,
		Final,
	}
}
