/*
 * Response wrapping one CommodityDetailV4Dto, the shape that pairs a commodity code with its
 * measures, footnotes, additional codes and supplementary units; it stays null until assigned.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetMatchingPartialCommodityCodeWithApplicableDutyResponse
    {
        /// <summary>
        /// Gets or sets the commodity detail.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public CommodityDetailV4Dto CommodityDetail { get; set; }
    }
}
