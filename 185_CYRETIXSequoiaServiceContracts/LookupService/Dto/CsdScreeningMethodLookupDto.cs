using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the CSD Screening Method generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class CsdScreeningMethodLookupDto
    {
        /// <summary>
        /// The id of the CSD Screening Method lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// CSD Screening Method lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// CSD Screening Method lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
