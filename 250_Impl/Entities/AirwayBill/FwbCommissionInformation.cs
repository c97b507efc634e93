/*
 * Holds a CassIndicator string and two nullable decimals, a settlement factor and a commission
 * percentage. Nothing here limits the percentage to a range or computes a commission.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbCommissionInformation : IFwbCommissionInformation
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string CassIndicator { get; set; }

        public decimal? CassSettlementFactor { get; set; }

        public decimal? CommissionPercentage { get; set; }
    }
}
