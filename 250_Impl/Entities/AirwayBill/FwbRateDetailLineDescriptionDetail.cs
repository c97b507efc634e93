/*
 * Describes the goods on a rate line, with FwbRateLineDescriptionType giving the kind of
 * description. It also holds optional dimension, volume and Uld number sub-objects, and each of
 * these starts null.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbRateDetailLineDescriptionDetail : IFwbRateDetailLineDescriptionDetail
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// An unset enum reads as the value 0.
        /// </summary>
        public FwbRateLineDescription FwbRateLineDescriptionType { get; set; }

        public string GoodsDescription { get; set; }

        public string Consolidation { get; set; }

        public IFwbRateDetailLineDimension RateDetailLineDimension { get; set; }

        public IFwbRateDetailLineVolume RateDetailLineVolume { get; set; }

        public IFwbRateDetailLineUldNumber RateDetailLineUldNumber { get; set; }

        /// <summary>
        /// ShippersLoadAndCount is nullable, so null means no count was given. Country of origin is
        /// a lookup object rather than a code string.
        /// </summary>
        public int? ShippersLoadAndCount { get; set; }

        public string HarmonisedCommodityCode { get; set; }

        public ICountryLookup CountryOfOriginOfGoods { get; set; }
    }
}
