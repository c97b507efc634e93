/*
 * Groups the FWB message sections of one air waybill into a single contract object, each section
 * its own DTO, with only the other-participant section held as a list. Every member carries both
 * DataMember and ProtoMember, so the object travels through DataContractSerializer and
 * protobuf-net alike. The header DTO refers to it through its FwbData member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class AirWaybillFwbDataDto
    {
        /// <summary>
        /// Tags 10 through 180 rise in steps of ten; a new section can take an unused tag, but
        /// reusing or renumbering one breaks data serialized with the old numbers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid AirWaybillFwbDataId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public FwbAddressDto AlsoNotifyFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(30)]
        public FwbAccountingInformationDto AccountingInformationFwbData
        {
            get;
            set;
        }

        /// <summary>
        /// Special service requests and other service information share FwbFreeTextDto, so only the
        /// holding property tells the two apart.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public FwbFreeTextDto SpecialServiceRequestFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(50)]
        public FwbFreeTextDto OtherServiceInformationFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(60)]
        public FwbDestinationCurrencyCollectionChargesDto DestinationCurrencyCollectionChargesFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(70)]
        public FwbCommissionInformationDto CommissionInformationFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(80)]
        public FwbSalesIncentiveInformationDto SalesIncentiveInformationFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(90)]
        public FwbNominatedHandlingPartyDto NominatedHandlingPartyFwbData
        {
            get;
            set;
        }

        /// <summary>
        /// The only collection member; protobuf-net writes each element as a repeated field under
        /// tag 100, and an empty list writes nothing.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public IList<FwbOtherParticipantInformationDto> OtherParticipantInformationFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(110)]
        public FwbOtherControlInformationDto OtherControlInformationFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(120)]
        public FwbAirWaybillConsignmentDetailsDto AirWaybillConsignmentDetailsFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(130)]
        public FwbAgentDetailsDto AgentDetailsFwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(140)]
        public FwbAgentReferenceDataDto AgentReferenceFwbData
        {
            get; 
            set;
        }

        [DataMember]
        [ProtoMember(150)]
        public FwbCustomsOriginDataDto CustomsOriginFwbData
        {
            get; 
            set;
        }

        [DataMember]
        [ProtoMember(160)]
        public FwbOtherChargeDto OtherChargesFwbData
        {
            get; 
            set;
        }

        /// <summary>
        /// DataContractSerializer takes the member name from the property name, so renaming this
        /// property changes its serialized form.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public FwbSenderReferenceDataDto SenderReferenceData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(180)]
        public FwbRateDetailDataDto RateDetailFwbData
        {
            get;
            set;
        }

        /// <summary>
        /// Starts the list empty so callers can add without a null check; DataContractSerializer
        /// does not run constructors, so after its deserialization the list may be null.
        /// </summary>
        public AirWaybillFwbDataDto()
        {
            OtherParticipantInformationFwbData = new List<FwbOtherParticipantInformationDto>();
        }
    }
}
