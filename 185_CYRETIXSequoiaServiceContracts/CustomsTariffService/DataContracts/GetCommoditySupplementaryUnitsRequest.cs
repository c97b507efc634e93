using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCommoditySupplementaryUnitsRequest
    {
        /// <summary>
        /// Gets or sets the commodity code.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string CommodityCode { get; set; }
    }   
}
