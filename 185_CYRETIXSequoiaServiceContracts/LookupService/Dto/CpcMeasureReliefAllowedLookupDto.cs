using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the CPC Measure Relief Allowed generic lookup entity
    /// <summary>
    [ProtoContract]
    public class CpcMeasureReliefAllowedLookupDto
    {
        /// <summary>
        /// The id of the CPC Measure Relief Allowed lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// CPC Measure Relief Allowed lookup Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// CPC Measure Relief Allowed lookup Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
