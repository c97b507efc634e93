/*
 * Stores the rating figures of one rate line: pieces, weights, rate class and amounts. Every
 * number is nullable, so an absent figure stays null rather than becoming 0.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbRateDetailLineRateDetail : IFwbRateDetailLineRateDetail
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public int? NumberOfPieces { get; set; }

        public string RateCombinationPoint { get; set; }

        public string WeightCode { get; set; }

        public decimal? GrossWeight { get; set; }

        public string RateClassCode { get; set; }

        public int? CommodityItemNumber { get; set; }

        public string UldRateClassType { get; set; }

        public string RateClassCodeBasis { get; set; }

        /// <summary>
        /// ClassRatePercentage is an int, so it holds whole percentages only.
        /// </summary>
        public int? ClassRatePercentage { get; set; }

        /// <summary>
        /// ChargeableWeight and the totals are stored, not computed from GrossWeight and
        /// RateOrCharge, so they keep their set values if those change.
        /// </summary>
        public decimal? ChargeableWeight { get; set; }

        public decimal? RateOrCharge { get; set; }

        public decimal? RateChargeDiscount { get; set; }

        public decimal? TotalChargeAmount { get; set; }

        public decimal? TotalDiscountAmount { get; set; }
    }
}
