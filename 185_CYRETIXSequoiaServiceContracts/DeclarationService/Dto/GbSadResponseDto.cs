/*
 * Wraps one response to a declaration: its type, time and first-response flag, an optional
 * acceptance detail and a list of errors. The constructor starts that list empty, and the
 * acceptance detail stays null until it is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract,
     ProtoContract]
    public class GbSadResponseDto
    {
        [DataMember, ProtoMember(10)]
        public Guid GbSadResponseId { get; set; }

        [DataMember, ProtoMember(20)]
        public string ResponseType { get; set; }

        [DataMember, ProtoMember(30)]
        public DateTime ResponseTime { get; set; }

        [DataMember, ProtoMember(40)]
        public bool IsFirstResponse { get; set; }

        [DataMember, ProtoMember(50)]
        public GbSadAcceptanceResponseDto SadAcceptanceResponse { get; set; }

        [DataMember, ProtoMember(60)]
        public IList<GbSadErrorResponseDto> SadErrorResponses { get; set; }

        public GbSadResponseDto()
        {
            // Starts empty so that code building a response can add errors directly;
            // DataContractSerializer skips constructors, so a deserialised instance may still hold
            // null here.
            SadErrorResponses = new List<GbSadErrorResponseDto>();
        }
    }
}
