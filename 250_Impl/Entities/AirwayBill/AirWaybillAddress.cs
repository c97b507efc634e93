/*
 * Stores one air waybill party address as free text plus optional FwbData; every value is an
 * auto-property with no validation or defaults.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using System;

    public class AirWaybillAddress : IAirWaybillAddress
    {
        public Guid Id { get; set; }

        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public string FreeText { get; set; }

        public IFwbAddress FwbData { get; set; }
    }
}
