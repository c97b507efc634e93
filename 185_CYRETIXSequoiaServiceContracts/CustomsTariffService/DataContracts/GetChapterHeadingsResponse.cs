/*
 * Response carrying a list of chapter heading DTOs, written as member 10 by both the DataContract
 * serializer and protobuf-net.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// GetChapterHeadings service response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetChapterHeadingsResponse
    {
        public GetChapterHeadingsResponse()
        {
            // Starts as an empty list rather than null, so code building the response can add
            // headings directly.
            ChapterHeadings = new List<ChapterHeadingDto>();
        }

        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public IList<ChapterHeadingDto> ChapterHeadings { get; set; }
    }
}
