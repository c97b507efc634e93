using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// Defines the parameter object that represents a request to the
    /// IsValidCommodityCode service.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class IsValidCommodityCodeRequest
    {
        /// <summary>
        /// Gets or sets the commodity code.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string CommodityCode { get; set; }
    }
}
