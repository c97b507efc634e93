/*
 * Defines the request and response contracts for two paged declaration queries, and each one can
 * be serialized by both the data contract serializer and protobuf-net. Each ProtoMember number is
 * that field's wire tag, so existing numbers must not be changed or reused.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetAvailableCdsDeclarationsForCtcMovementRequest
    {        
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }

        /// <summary>
        /// This query pages by page number, and the response reports the end of the results through
        /// IsLastPage.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int NextPage { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetAvailableCdsDeclarationsForCtcMovementResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclartionForCtcMovementDto> CdsDeclarations { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public bool IsLastPage { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class QueryDeclarationSummariesRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }

        /// <summary>
        /// Summaries page by a nullable token rather than a page number, and the response returns a
        /// NextPageToken of the same type.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid? NextPageToken { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class QueryDeclarationSummariesResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclarationSummaryDto> Results { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public int TotalNumberOfRecords { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public bool IsLastPage { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public Guid? NextPageToken { get; set; }

        /// <summary>
        /// Starts Results as an empty list, so a response built with new can be filled with Add
        /// without a null check.
        /// </summary>
        public QueryDeclarationSummariesResponse()
        {
            this.Results = new List<CdsDeclarationSummaryDto>();
        }
    }
}
