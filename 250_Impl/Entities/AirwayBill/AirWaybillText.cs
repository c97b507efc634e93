/*
 * Holds one named text block for an air waybill. Its namespace is spelled AirWaybill, unlike the
 * sibling AirwayBill entities, so references must match that spelling.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirWaybill
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using System;

    public class AirWaybillText : IAirWaybillText
    {
        public Guid Id { get; set; }

        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }
    }
}
