/*
 * Arrival template with a name and a description that wraps a whole CtcArrivalDto under protobuf
 * field 200, so the template carries every arrival field, including the nested lists.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival
{
    [DataContract()]
    [ProtoContract()]
    public class CtcArrivalTemplateDto
    {
        [DataMember] [ProtoMember(5)] public Guid CtcArrivalTemplateId { get; set; }

        [DataMember] [ProtoMember(10)] public string Name { get; set; }

        [DataMember] [ProtoMember(100)] public string Description { get; set; }

        [DataMember] [ProtoMember(200)] public CtcArrivalDto ArrivalTemplate { get; set; }

    }

}
