/*
 * Declares the rating section: free text, eleven fixed rating lines, totals for pieces, gross
 * weight and line totals, and an applicability flag set.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IRatingDetail : ISequoiaEntity, IUniqueIdentifier
    {
        string FreeText { get; set; }
        /// <summary>
        /// Lines are fixed properties 1 to 11 rather than a list, so iterating them means naming
        /// each one.
        /// </summary>
        IRatingDetailLine RatingDetail1 { get; set; }
        IRatingDetailLine RatingDetail2 { get; set; }
        IRatingDetailLine RatingDetail3 { get; set; }
        IRatingDetailLine RatingDetail4 { get; set; }
        IRatingDetailLine RatingDetail5 { get; set; }
        IRatingDetailLine RatingDetail6 { get; set; }
        IRatingDetailLine RatingDetail7 { get; set; }
        IRatingDetailLine RatingDetail8 { get; set; }
        IRatingDetailLine RatingDetail9 { get; set; }
        IRatingDetailLine RatingDetail10 { get; set; }
        IRatingDetailLine RatingDetail11 { get; set; }
        /// <summary>
        /// Totals are nullable and stored on their own, and nothing here recomputes them from the
        /// lines.
        /// </summary>
        int? TotalPieces { get; set; }
        decimal? TotalGrossWeight { get; set; }
        decimal? TotalRateLineTotal { get; set; }
        IFwbDataApplicable FwbDataApplicable { get; set; }
    }
}
