/*
 * Response returning one declaration entity identifier, which is null when none was set.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDeclarationIdentifierFromNaturalKeyResponse
    {
        /// <summary>
        /// Sent under protobuf field 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }
    }
}
