/*
 * Describes one tariff version: whether it is a test version, its version string and the date and
 * time it becomes active. It is serialized by both data contract and protobuf-net under fixed
 * tags.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    /// <summary>
    /// Will be returned from results of CustomsTariffService TariffVersion()
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class TariffVersionDto
    {
        [DataMember] [ProtoMember(10)] public Boolean IsTest { get; set; }

        [DataMember] [ProtoMember(20)] public string Version { get; set; }

        [DataMember] [ProtoMember(30)] public DateTime ActiveFrom { get; set; }
    }
}
