/*
 * Identifies an air waybill only by Id, Parent and AirWaybillType, a lighter record than the full
 * header, which carries the same enum.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using System;

    public class AirWaybillIdentifier : IAirWaybillIdentifier
    {
        public Guid Id { get; set; }

        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public AirWaybillType AirWaybillType { get; set; }
    }
}
