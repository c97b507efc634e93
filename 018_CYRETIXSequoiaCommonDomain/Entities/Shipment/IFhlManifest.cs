/*
 * Root of the FHL structure: one master air waybill consignment, any number of house waybill
 * details, shipper and consignee addresses of the same IFhlAddress type, and the charge
 * declarations.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IFhlManifest : ISequoiaEntity, IUniqueIdentifier
    {
        IFhlMasterAirWaybillConsignment MasterAirWaybillConsignmentData { get; set; }

        IList<IFhlHouseWaybillDetails> HouseWaybillDetailsData { get; set; }

        IFhlAddress ConsigneeData { get; set; }

        IFhlAddress ShipperData { get; set; }

        IFhlChargeDeclarations ChargeDeclarationsData { get; set; }
    }
}
