/*
 * Declares the second and third quantity units for a commodity, both as plain strings that may be
 * null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface ICommoditySupplementaryUnits : ISequoiaEntity
    {
        string SecondQuantityUnits { get; set; }

        string ThirdQuantityUnits { get; set; }
    }
}
