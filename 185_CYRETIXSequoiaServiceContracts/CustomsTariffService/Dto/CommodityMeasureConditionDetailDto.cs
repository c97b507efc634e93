/*
 * Flat record for one detail line under a measure condition: a Guid identifier plus code,
 * requirement and action strings, numbered 10 to 40 for both serializers.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CommodityMeasureConditionDetailDto
    {
        /// <summary>
        /// Defaults to Guid.Empty when never set.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid CommodityMeasureConditionDetailId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public string Requirement { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public string Action { get; set; }
    }
}
