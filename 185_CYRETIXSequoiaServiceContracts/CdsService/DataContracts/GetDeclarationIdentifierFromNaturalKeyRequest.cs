/*
 * Request that carries two reference-number strings, one under protobuf tag 10 and one under tag
 * 20.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationIdentifierFromNaturalKeyRequest
    {
        /// <summary>
        /// Either string may be null, and a null string is simply not written to the protobuf
        /// stream.
        /// </summary>
        [ProtoMember(10)]
        [DataMember]
        public string LocalReferenceNumber { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public string MovementReferenceNumber { get; set; }
    }
}
