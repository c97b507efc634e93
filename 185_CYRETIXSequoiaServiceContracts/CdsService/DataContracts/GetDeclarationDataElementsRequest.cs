/*
 * Request that passes a declaration type lookup DTO from the LookupService namespace, not a
 * CdsService DTO.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDeclarationDataElementsRequest
    {
        /// <summary>
        /// A null value means no declaration type is sent on the protobuf wire.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CdsInternalDeclarationTypeLookupDto DeclarationType { get; set; }
    }
}
