/*
 * Response returning tariff browser rows for a chapter as a list of DTOs, member 10 in both
 * serializers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetTariffRowsByChapterResponse
    {
        public GetTariffRowsByChapterResponse()
        {
            // Begins empty rather than null, so a chapter with no rows still yields a list.
            TariffBrowserRows = new List<TariffBrowserRowDto>();
        }

        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public IList<TariffBrowserRowDto> TariffBrowserRows { get; set; }
    }
}
