/*
 * Response returning keyword search results as a list of DTOs, numbered 10 for both the
 * DataContract serializer and protobuf-net.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// GetHeadingsByKeyword service response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetHeadingsByKeywordResponse
    {
        public GetHeadingsByKeywordResponse()
        {
            // Created empty in the constructor, so a search with no matches still hands back a
            // usable, non-null list.
            KeywordSearchResults = new List<KeywordSearchResultDto>();
        }

        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public IList<KeywordSearchResultDto> KeywordSearchResults { get; set; }
    }
}
