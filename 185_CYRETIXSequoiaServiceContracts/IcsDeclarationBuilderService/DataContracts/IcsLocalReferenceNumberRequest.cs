/*
 * Empty request contract with no fields, serializable by DataContract and protobuf.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class IcsLocalReferenceNumberRequest
    {
    }
}
