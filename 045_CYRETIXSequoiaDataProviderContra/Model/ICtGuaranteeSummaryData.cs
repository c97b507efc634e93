/*
 * Summarises one movement's guarantee position, keyed by NctsMovementId. It holds a status text,
 * references, goods details, dates and optional money figures. MovementDate is the only
 * non-nullable date.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtGuaranteeSummaryData
    {
        Guid NctsMovementId { get; set; }

        string MovementGuaranteeStatus { get; set; }

        DateTime MovementDate { get; set; }

        DateTime? IntoTransitDate { get; set; }

        DateTime? WriteOffDate { get; set; }

        string GuaranteeReference { get; set; }

        string MovementReference { get; set; }

        string LocalReference { get; set; }

        string CommodityCode { get; set; }

        string GoodsDescription { get; set; }

        decimal? Value { get; set; }

        decimal? PotentialDuty { get; set; }

        decimal? PotentialVat { get; set; }

        decimal? PotentialOther { get; set; }

        /// <summary>
        /// Held as its own nullable value beside the duty, VAT and other figures; nothing here
        /// computes it from them.
        /// </summary>
        decimal? TotalPotentialLiability { get; set; }

        DateTime? TransitDate { get; set; }

        decimal? GrossWeight { get; set; }
    }
}
