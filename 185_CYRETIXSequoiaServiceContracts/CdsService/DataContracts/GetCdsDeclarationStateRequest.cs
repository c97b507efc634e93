/*
 * Request that picks a declaration by its local reference number string instead of an entity
 * identifier.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationStateRequest
    {
        /// <summary>
        /// A null string is omitted on the protobuf wire.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }
    }
}
