/*
 * One contact held by an IFhlAddress: a contact identifier paired with a number stored as a
 * string.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IFhlAddressContact : ISequoiaEntity, IUniqueIdentifier
    {
        string ContactIdentifier { get; set; }

        string Number { get; set; }
    }
}
