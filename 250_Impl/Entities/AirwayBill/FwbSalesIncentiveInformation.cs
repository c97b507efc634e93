/*
 * Holds a sales incentive amount and an indication string. The amount is a non-nullable decimal,
 * so an unset detail reads as 0 rather than null.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbSalesIncentiveInformation : IFwbSalesIncentiveInformation
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public decimal SalesIncentiveDetail { get; set; }

        public string SalesIncentiveIndication { get; set; }
    }
}
