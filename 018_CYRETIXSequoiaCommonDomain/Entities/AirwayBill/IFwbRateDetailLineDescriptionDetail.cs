/*
 * Declares a rate line description. An FwbRateLineDescription type sits with goods text,
 * consolidation, dimension, volume, ULD number, shipper's load and count, commodity code and
 * country of origin.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbRateDetailLineDescriptionDetail : ISequoiaEntity, IUniqueIdentifier
    {
        FwbRateLineDescription FwbRateLineDescriptionType { get; set; }
        string GoodsDescription { get; set; }
        string Consolidation { get; set; }
        IFwbRateDetailLineDimension RateDetailLineDimension { get; set; }
        IFwbRateDetailLineVolume RateDetailLineVolume { get; set; }
        IFwbRateDetailLineUldNumber RateDetailLineUldNumber { get; set; }
        /// <summary>
        /// Shipper's load and count is nullable, so null means not given rather than zero.
        /// </summary>
        int? ShippersLoadAndCount { get; set; }
        string HarmonisedCommodityCode { get; set; }
        ICountryLookup CountryOfOriginOfGoods { get; set; }
    }
}
