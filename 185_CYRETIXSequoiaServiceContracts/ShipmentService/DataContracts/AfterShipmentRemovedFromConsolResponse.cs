/*
 * An empty reply contract: it carries no members, so it tells the caller only that the call
 * returned.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class AfterShipmentRemovedFromConsolResponse
    {
    }
}
