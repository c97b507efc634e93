using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// IsValidCommodityCode service response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class IsValidCommodityCodeResponse
    {
        /// <summary>
        /// Gets or sets whether the commodity code is valid.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public bool IsValidCommodityCode { get; set; }
    }
}
