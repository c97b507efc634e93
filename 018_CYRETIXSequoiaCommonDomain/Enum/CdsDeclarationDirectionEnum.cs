/*
 * Gives a CDS declaration's direction: Import is implicitly 0 and Export is 1.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum CdsDeclarationDirectionEnum
	{
		Import,
		Export
	}
}
