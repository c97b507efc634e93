/*
 * Describes the sender reference of an FWB message: the office location, function and company
 * designators and file reference, plus a participant identifier, code and location.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbSenderReferenceDataDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbSenderReferenceDataId
        {
            get;
            set;
        }

        /// <summary>
        /// Both locations use UnLocationLookupDto, so each carries a full lookup object rather than
        /// a bare code.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public UnLocationLookupDto OfficeLocation
        {
            get; 
            set;
        }

        /// <summary>
        /// Designators, reference and participant fields are plain strings; no length or format is
        /// enforced here.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string OfficeFunctionDesignator
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(40)]
        public string OfficeCompanyDesignator
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(50)]
        public string OfficeFileReference
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(60)]
        public string ParticipantIdentifier
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(70)]
        public string ParticipantCode
        {
            get;
            set;
        }

        /// <summary>
        /// Null when no participant location is given; protobuf-net then omits tag 80.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public UnLocationLookupDto ParticipantLocation
        {
            get;
            set;
        }
    }
}
