/*
 * The rating section of an air waybill. It keeps up to eleven rating lines in fixed numbered slots
 * rather than a list, next to free text and overall totals.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class RatingDetail : IRatingDetail
    {
        #region IRatingDetail Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string FreeText { get; set; }

        /// <summary>
        /// Each slot can be null independently, so callers must check every one. A line placed in
        /// RatingDetail3 with RatingDetail1 and RatingDetail2 empty is allowed.
        /// </summary>
        public IRatingDetailLine RatingDetail1 { get; set; }

        public IRatingDetailLine RatingDetail2 { get; set; }

        public IRatingDetailLine RatingDetail3 { get; set; }

        public IRatingDetailLine RatingDetail4 { get; set; }

        public IRatingDetailLine RatingDetail5 { get; set; }

        public IRatingDetailLine RatingDetail6 { get; set; }

        public IRatingDetailLine RatingDetail7 { get; set; }

        public IRatingDetailLine RatingDetail8 { get; set; }

        public IRatingDetailLine RatingDetail9 { get; set; }

        public IRatingDetailLine RatingDetail10 { get; set; }

        public IRatingDetailLine RatingDetail11 { get; set; }

        /// <summary>
        /// The totals are stored values. Nothing here sums them from the rating lines, so they can
        /// disagree with the lines.
        /// </summary>
        public int? TotalPieces { get; set; }

        public decimal? TotalGrossWeight { get; set; }

        public decimal? TotalRateLineTotal { get; set; }

        public IFwbDataApplicable FwbDataApplicable { get; set; }

        #endregion
    }
}
