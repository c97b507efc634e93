/*
 * Represents one itemised charge made of an other-charge code, an entitlement code and an amount.
 * ChargeAmount is a non-nullable decimal, so an unset item reads as 0.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbOtherChargeItem : IFwbOtherChargeItem
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string OtherChargeCode { get; set; }

        public string EntitlementCode { get; set; }

        public decimal ChargeAmount { get; set; }
    }
}
