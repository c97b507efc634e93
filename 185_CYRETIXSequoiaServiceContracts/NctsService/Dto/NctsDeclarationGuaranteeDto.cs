/*
 * Carries one guarantee attached to a transit declaration: its type lookup, reference strings,
 * access code and the non-EC countries it is limited to, serializable through both data contract
 * and protobuf-net attributes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsDeclarationGuaranteeDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid NctsDeclarationGuaranteeId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public NctsGuaranteeTypeLookupDto GuaranteeType { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string ReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string OtherReference { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string AccessCode { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public bool? IsNotValidForEc { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public IList<CountryLookupDto> ValidityLimitationNonEc { get; set; }

        /// <summary>
        /// Starts the country list empty so callers can add to it. Deserialization through the data
        /// contract serializer skips this constructor, so the list can still arrive null.
        /// </summary>
        public NctsDeclarationGuaranteeDto()
        {
            ValidityLimitationNonEc = new List<CountryLookupDto>();
        }
    }
}
