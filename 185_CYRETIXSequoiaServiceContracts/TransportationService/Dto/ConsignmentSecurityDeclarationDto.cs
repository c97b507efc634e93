/*
 * Carries one consignment security declaration: parent entity, status, unique consignment
 * identifier, issuer and issue time, regulated agents in three roles, the screening methods
 * applied, and route locations with up to two transfer points. It also holds the security status,
 * exemption code and audit stamps. The ProtoBuf attributes are written with their full namespace
 * because ProtoBuf is not imported. The constructor starts both collections as empty lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract, ProtoBuf.ProtoContract]
    public class ConsignmentSecurityDeclarationDto
    {
        [DataMember, ProtoBuf.ProtoMember(10)]
        public Guid ConsignmentSecurityDeclarationId
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(20)]
        public EntityIdentifierDto Parent
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(30)]
        public ConsignmentSecurityDeclarationStatusLookupDto Status
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(40)]
        public string UniqueConsignmentIdentifier
        {
            get;
            set;
        }

        /// <summary>
        /// No member uses tag 50; the numbering jumps from 40 to 60.
        /// </summary>
        [DataMember, ProtoBuf.ProtoMember(60)]
        public string IssuedBy
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(70)]
        public DateTime? IssuedOn
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(80)]
        public string ContentsOfConsignment
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(90)]
        public bool IsConsolidation
        {
            get;
            set;
        }

        /// <summary>
        /// RegulatedAgent, ReceivedFromRegulatedAgent and each entry of OtherRegulatedAgents all
        /// use RegulatedAgentDto. An agent's role is given only by which member holds it.
        /// </summary>
        [DataMember, ProtoBuf.ProtoMember(100)]
        public RegulatedAgentDto RegulatedAgent
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(110)]
        public RegulatedAgentDto ReceivedFromRegulatedAgent
        {
            get;
            set;
        }

        /// <summary>
        /// The setter is public, so callers can replace this list or set it to null after
        /// construction. Readers should not assume it is non-null.
        /// </summary>
        [DataMember, ProtoBuf.ProtoMember(120)]
        public IList<RegulatedAgentDto> OtherRegulatedAgents
        {
            get;
            set;
        }

        /// <summary>
        /// Tag 125 fits between 120 and 130.
        /// </summary>
        [DataMember, ProtoBuf.ProtoMember(125)]
        public IList<ScreeningMethodDto> ScreeningMethods
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(130)]
        public UnLocationLookupDto Origin
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(140)]
        public UnLocationLookupDto Destination
        {
            get;
            set;
        }

        /// <summary>
        /// The route can hold at most two transfer points. Nothing stops a null first point from
        /// being paired with a set second point.
        /// </summary>
        [DataMember, ProtoBuf.ProtoMember(150)]
        public UnLocationLookupDto FirstTransferPoint
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(160)]
        public UnLocationLookupDto SecondTransferPoint
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(170)]
        public IataSpecialHandlingCodeLookupDto SecurityStatus
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(180)]
        public CsdExemptionCodeLookupDto ExemptionCode
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(190)]
        public string AdditionalSecurityInformation
        {
            get;
            set;
        }


        [DataMember, ProtoBuf.ProtoMember(200)]
        public Guid CreatedBy
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(210)]
        public DateTime CreatedOn
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(220)]
        public Guid? ModifiedBy
        {
            get;
            set;
        }

        [DataMember, ProtoBuf.ProtoMember(230)]
        public DateTime? ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// DataContractSerializer creates instances without running constructors, so after WCF
        /// deserialization a list absent from the message stays null. protobuf-net runs this
        /// constructor by default, so an empty list arrives empty rather than null.
        /// </summary>
        public ConsignmentSecurityDeclarationDto()
        {
            OtherRegulatedAgents = new List<RegulatedAgentDto>();
            ScreeningMethods = new List<ScreeningMethodDto>();
        }
    }
}
