/*
 * Returns one page of find results with a record total, a last-page flag and an optional next-page
 * token; the results list is created empty by the constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsOleDeclarationFindPageResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsOleDeclarationFindResultDto> FindResults { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public int TotalNumberOfRecords { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public bool IsLastPage { get; set; }

        /// <summary>
        /// Nullable Guid, the same type as the request's NextPageToken.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public Guid? NextPageToken { get; set; }

        public GetCdsOleDeclarationFindPageResponse()
        {
            // An unfilled page built here still serializes as an empty list, not null.
            FindResults = new List<CdsOleDeclarationFindResultDto>();
        }
    }
}
