using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetMatchingPartialCommodityCodeWithApplicableDutyRequest
    {
        /// <summary>
        /// Gets or sets the commodity code.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// True will get commodity with highest standard duty, and more specific or generic commodity
        /// False will get commodity with exact key match
        /// </summary>
        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public bool GetCommodityWithHighestStandardDuty { get; set; }
    }
}
