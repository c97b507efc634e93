using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the NCTS SpecificCircumstanceIndicator generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class NctsSpecificCircumstanceIndicatorLookupDto
    {
        /// <summary>
        /// The id of the NCTS SpecificCircumstanceIndicator lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// NCTS SpecificCircumstanceIndicator lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Code { get; set; }

        /// <summary>
        /// NCTS SpecificCircumstanceIndicator lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string Description { get; set; }
    }
}
