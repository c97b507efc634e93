/*
 * Declares the rate part of a line: pieces, weights, rate class codes, commodity item, class
 * percentage, rate or charge, discount and totals.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbRateDetailLineRateDetail : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Every numeric field here is nullable, so missing values stay null instead of zero.
        /// </summary>
        int? NumberOfPieces { get; set; }
        string RateCombinationPoint { get; set; }
        string WeightCode { get; set; }
        decimal? GrossWeight { get; set; }
        string RateClassCode { get; set; }
        int? CommodityItemNumber { get; set; }
        string UldRateClassType { get; set; }
        string RateClassCodeBasis { get; set; }
        int? ClassRatePercentage { get; set; }
        decimal? ChargeableWeight { get; set; }
        decimal? RateOrCharge { get; set; }
        decimal? RateChargeDiscount { get; set; }
        decimal? TotalChargeAmount { get; set; }
        decimal? TotalDiscountAmount { get; set; }
    }
}
