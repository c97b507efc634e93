/*
 * Names three customs systems, implicitly numbered: Cds 0, Chief 1, Ens 2.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum CustomsSystemTypeEnum
	{
		Cds,
		Chief,
		Ens
	}
}
