/*
 * A party address in the FHL model with its contacts and a trader identifier. IFhlManifest uses
 * this one type for both shipper and consignee.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IFhlAddress : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }

        string Street { get; set; }

        string Place { get; set; }

        string State { get; set; }

        string PostCode { get; set; }

        string Country { get; set; }

        IList<IFhlAddressContact> FhlAddressContacts { get; set; }

        string TraderIdentifier { get; set; }
    }
}
