using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// GetCommoditySupplementaryUnits service response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCommoditySupplementaryUnitsResponse
    {
        /// <summary>
        /// Gets or sets the commodity detail.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public CommoditySupplementaryUnitsDto CommoditySupplementaryUnits { get; set; }
    }
}
