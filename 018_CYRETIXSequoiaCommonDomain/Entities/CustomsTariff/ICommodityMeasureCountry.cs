/*
 * Declares a country attached to a measure by its ISO country code and display name.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface ICommodityMeasureCountry : ISequoiaEntity
    {
        string IsoCountryCode { get; set; }

        string CountryName { get; set; }
    }
}
