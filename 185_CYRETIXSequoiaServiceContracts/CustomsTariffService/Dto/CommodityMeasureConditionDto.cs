/*
 * Measure condition with a Guid identifier, a code and a description, owning a list of detail
 * records; the DataContract and protobuf-net member numbers match field by field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CommodityMeasureConditionDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid CommodityMeasureConditionId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public string Description { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public IList<CommodityMeasureConditionDetailDto> Details { get; set; }

        public CommodityMeasureConditionDto()
        {
            // Details starts empty, so a condition with no detail lines can still be iterated
            // without a null check.
            Details = new List<CommodityMeasureConditionDetailDto>();
        }
    }
}
