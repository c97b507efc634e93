/*
 * Response contract with no members, serializable by DataContractSerializer and protobuf-net.
 */
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class LinkDeclarationItemToRemovalsResponse
    {
    }
}
