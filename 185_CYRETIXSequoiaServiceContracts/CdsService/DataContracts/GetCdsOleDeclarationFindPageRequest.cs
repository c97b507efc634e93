/*
 * Request for one page of find results, pairing a query object with an optional Guid page token.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using System;
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsOleDeclarationFindPageRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }

        /// <summary>
        /// Nullable, with the same type as NextPageToken on the matching response.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid? NextPageToken { get; set; }
    }
}
