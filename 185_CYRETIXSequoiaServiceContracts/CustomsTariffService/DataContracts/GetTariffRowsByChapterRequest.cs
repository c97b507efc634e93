/*
 * Request selecting tariff browser rows by an integer chapter number, which defaults to zero when
 * unset.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetTariffRowsByChapterRequest
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public int ChapterNumber { get; set; }
    }
}
