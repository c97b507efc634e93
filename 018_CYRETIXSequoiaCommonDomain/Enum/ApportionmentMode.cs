/*
 * Picks the basis for apportioning: unset (0), gross weight, equal shares or chargeable weight.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum ApportionmentMode
	{
		NotSet = 0,
		GrossWeight = 1,
		Equally = 2,
		ChargeableWeight = 3
	}
}
