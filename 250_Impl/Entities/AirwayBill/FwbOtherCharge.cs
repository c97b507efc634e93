/*
 * Groups a boolean indicator with a list of FwbOtherChargeItem entries. The list has no
 * initializer, so callers must create it before adding items.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbOtherCharge : IFwbOtherCharge
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public bool OtherChargesIndicator { get; set; }

        public IList<IFwbOtherChargeItem> OtherChargeItems { get; set; }
    }
}
