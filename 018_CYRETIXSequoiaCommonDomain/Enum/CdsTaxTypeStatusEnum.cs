namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum CdsTaxTypeStatusEnum
	{
		None,
		Indicative,
		Provisional,
		Final,
		NotSet = None, // the name the CDS client module's declaration summary reads (written for the build)
	}
}
