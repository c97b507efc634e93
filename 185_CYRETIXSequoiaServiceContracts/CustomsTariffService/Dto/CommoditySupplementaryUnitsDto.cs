using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    /// <summary>
    /// Defines the Supplementary Units information for the specified Commodity Code.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CommoditySupplementaryUnitsDto
    {
        /// <summary>
        /// Gets or sets the second quantity unit.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string SecondQuantityUnits { get; set; }

        /// <summary>
        /// Gets or sets the third quantity unit.
        /// </summary>
        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string ThirdQuantityUnits { get; set; }
    }   
}
