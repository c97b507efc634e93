/*
 * Carries the fallback settings of one NCTS profile: the authorised consignor, the guarantee type
 * lookup, a business continuity authorisation number, a next and end serial number, a guarantee
 * reference and a profile description.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsProfileFallbackDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsProfileId { get; set; }

        /// <summary>
        /// Order and tag 15 sit between 10 and 20, so DataContractSerializer writes
        /// AuthorisedConsignor right after NctsProfileId.
        /// </summary>
        [DataMember(Order = 15)]
        [ProtoMember(15)]
        public string AuthorisedConsignor { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public NctsGuaranteeTypeLookupDto GuaranteeType { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public string BusinessContinuityAuthorisationNumber { get; set; }

        /// <summary>
        /// NextSerialNumber and EndSerialNumber are strings; the contract carries them as text and
        /// does not compare them.
        /// </summary>
        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public string NextSerialNumber { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public string EndSerialNumber { get; set; }

        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public string GuaranteeReference { get; set; }

        [DataMember(Order = 70)]
        [ProtoMember(70)]
        public string ProfileDescription { get; set; }
    }
}
