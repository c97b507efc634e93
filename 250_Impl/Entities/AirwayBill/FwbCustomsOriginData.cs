/*
 * Holds one customs origin code string with Id and Parent. FwbData links to it through
 * CustomsOriginFwbData.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbCustomsOriginData : IFwbCustomsOriginData
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string CustomsOriginCode { get; set; }
    }
}
