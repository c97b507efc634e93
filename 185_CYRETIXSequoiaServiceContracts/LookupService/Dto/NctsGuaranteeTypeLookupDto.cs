using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the NCTS GuaranteeType generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class NctsGuaranteeTypeLookupDto
    {
        /// <summary>
        /// The id of the NCTS GuaranteeType lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// NCTS GuaranteeType lookup item NctsGuaranteeTypeCode
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string NctsGuaranteeTypeCode { get; set; }

        /// <summary>
        /// NCTS GuaranteeType lookup item Name
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string Name { get; set; }
    }
}
