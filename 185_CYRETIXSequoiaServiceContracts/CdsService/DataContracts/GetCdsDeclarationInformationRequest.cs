/*
 * Request wrapping one query object from the common DTO namespace; what the query can express is
 * defined by that type.
 */
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetCdsDeclarationInformationRequest
    {
        /// <summary>
        /// Left null when no query is supplied; the field is then absent from the protobuf output.
        /// </summary>
        [ProtoMember(10)]
        [DataMember]
        public SequoiaQueryDto Query { get; set; }
    }
}
