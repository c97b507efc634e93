/*
 * Carries one supervising office record between service and client, serializable by both the WCF
 * data contract serializer and protobuf-net, and QuasalixSupervisingOfficeDtoMapper converts it to
 * and from the domain entity. Each ProtoMember number is the field's wire tag, so existing numbers
 * must stay unchanged and unique for previously encoded messages to decode.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using AutoMapper;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto
{
    [DataContract, ProtoContract]
    public class QuasalixSupervisingOfficeDto
    {        
        [DataMember, ProtoMember(10)]
        public Guid QuasalixSupervisingOfficeId { get; set; }

        [DataMember, ProtoMember(20)]
        public Boolean IsDefault { get; set; }

        [DataMember, ProtoMember(30)]
        public String Name { get; set; }

        [DataMember, ProtoMember(40)]
        public String Street { get; set; }

        [DataMember, ProtoMember(50)]
        public String City { get; set; }

        [DataMember, ProtoMember(60)]
        public String PostCode { get; set; }

        /// <summary>
        /// Nested lookup DTO that the mapper converts on its own and leaves untouched when null.
        /// </summary>
        [DataMember, ProtoMember(70)]
        public CountryLookupDto Country { get; set; }

        /// <summary>
        /// Audit fields are nullable, so null here means no value was set, not an empty Guid or
        /// date.
        /// </summary>
        [DataMember, ProtoMember(80)]
        public Guid? CreatedBy { get; set; }

        [DataMember, ProtoMember(90)]
        public DateTime? CreatedOn { get; set; }

        [DataMember, ProtoMember(100)]
        public Guid? ModifiedBy { get; set; }

        [DataMember, ProtoMember(110)]
        public DateTime? ModifiedOn { get; set; }
    }
}
