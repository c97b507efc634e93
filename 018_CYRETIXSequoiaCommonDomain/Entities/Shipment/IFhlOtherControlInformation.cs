/*
 * Wraps the list of regulatory control entries held by an IFhlHouseWaybillDetails.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IFhlOtherControlInformation : ISequoiaEntity, IUniqueIdentifier
    {
        IList<IFhlRegulatoryControlInformation> RegulatoryControlInformation { get; set; }
    }
}
