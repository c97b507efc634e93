/*
 * Holds one container number inside a transhipment, with its own Guid identity; tags 10 and 20 fix
 * its wire layout.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsContainerDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsContainerId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public String ContainerNumber { get; set; }
    }
}
