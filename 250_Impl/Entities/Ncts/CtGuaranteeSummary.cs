/*
 * Holds one row of guarantee summary data as plain auto-properties, with no logic or validation.
 * Dates other than MovementDate, and all money and weight figures, are nullable, so an absent
 * value is null rather than zero.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class CtGuaranteeSummary : ICtGuaranteeSummary {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// Non-nullable, so an instance whose date is never assigned reports DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime MovementDate { get; set; }
        public string MovementGuaranteeStatus { get; set; }
        public DateTime? IntoTransitDate { get; set; }
        public DateTime? WriteOffDate { get; set; }
        public string GuaranteeReference { get; set; }
        public string MovementReference { get; set; }
        public string LocalReference { get; set; }
        public string CommodityCode { get; set; }
        public string GoodsDescription { get; set; }
        public decimal? Value { get; set; }
        public decimal? PotentialDuty { get; set; }
        public decimal? PotentialVat { get; set; }
        public decimal? PotentialOther { get; set; }
        public decimal? TotalPotentialLiability { get; set; }
        public DateTime? TransitDate { get; set; }
        public decimal? GrossWeight { get; set; }
    }
}
