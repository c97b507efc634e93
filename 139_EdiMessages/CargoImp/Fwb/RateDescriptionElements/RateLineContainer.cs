/*
 * Groups the optional elements of one rate line for RateDescriptionSegment. The first seven
 * properties form the amounts part and the rest form the description part, and that segment writes
 * the two parts on separate lines. Any property left null is skipped.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class RateLineContainer
    {
        public NumberOfPiecesRcpDetailsElement NumberOfPiecesOrRcpDetails { get; set; }
        public GrossWeightDetailsElement GrossWeightDetails { get; set; }
        public RateClassDetailsElement RateClassDetails { get; set; }
        public CommodityItemNumberDetailsElement CommodityItemNumberDetails { get; set; }
        public ChargeableWeightDetailsElement ChargeableWeightDetails { get; set; }
        public RateChargeDetailsElement RateChargeDetails { get; set; }
        public TotalDetailsElement TotalDetails { get; set; }

        public IDescriptionTypeElement DescriptionType { get; set; }
        public DimensionsElement Dimensions { get; set; }
        public VolumeElement Volume { get; set; }
        public UldNumberElement UldNumber { get; set; }
        public ShippersLoadAndCountElement ShippersLoadAndCount { get; set; }
        public HarmonisedCommodityCodeElement HarmonisedCommodityCode { get; set; }
        public CountryOfOriginOfGoodsElement CountryOfOriginOfGoods { get; set; }
        public ServiceCodeDetailsElement ServiceCodeDetails { get; set; }

        /// <summary>
        /// Checks only the seven amount properties plus DescriptionType, Dimensions and
        /// ServiceCodeDetails. A line holding only Volume, UldNumber, ShippersLoadAndCount,
        /// HarmonisedCommodityCode or CountryOfOriginOfGoods therefore counts as empty, and
        /// AddRateLine rejects it.
        /// </summary>
        public bool IsEmpty()
        {
            return NumberOfPiecesOrRcpDetails == null &&
                GrossWeightDetails == null && 
                RateClassDetails == null && 
                CommodityItemNumberDetails == null && 
                ChargeableWeightDetails == null && 
                RateChargeDetails == null && 
                TotalDetails == null &&
                DescriptionType == null &&
                Dimensions == null &&
                ServiceCodeDetails == null;
        }

    }
}
