/*
 * Holds one notification for a declaration with its gateway and direction. It also carries the
 * message log link, type and description, local and movement reference numbers, correlation
 * identifier, status values, optional bank and tax details, an errors object and a list of
 * additional information. CdsMessageNotificationInformationDto wraps it together with an integer
 * message log id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsMessageNotificationDto
    {
        /// <summary>
        /// The constructor fills Errors and AdditionalInformation so builders can use them without
        /// null checks. DataContractSerializer skips constructors, so deserialised copies may still
        /// hold null.
        /// </summary>
        public CdsMessageNotificationDto()
        {
            Errors = new CdsNotificationMessageErrorsDto();
            AdditionalInformation = new List<CdsNotificationMessageAdditionalInformationDto>();
        }

        [DataMember, ProtoMember(10)]
        public Guid CdsMessageNotificationId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Gateway { get; set; }

        [DataMember, ProtoMember(30)]
        public string Direction { get; set; }

        [DataMember, ProtoMember(40)]
        public Guid MessageLogIdentifier { get; set; }

        [DataMember, ProtoMember(50)]
        public bool MessageAcknowledged { get; set; }

        [DataMember, ProtoMember(60)]
        public string NotificationType { get; set; }

        [DataMember, ProtoMember(70)]
        public string NotificationDescription { get; set; }

        [DataMember, ProtoMember(80)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// The constructor does not create BankDetails or TaxDetails, so both stay null until set.
        /// </summary>
        [DataMember, ProtoMember(90)]
        public CdsBankDetailsDto BankDetails { get; set; }

        [DataMember, ProtoMember(100)]
        public CdsTaxDetailsDto TaxDetails { get; set; }
     
        [DataMember, ProtoMember(140)]
        public CdsNotificationMessageErrorsDto Errors { get; set; }

        [DataMember, ProtoMember(150)]
        public IList<CdsNotificationMessageAdditionalInformationDto> AdditionalInformation { get; set; }

        /// <summary>
        /// A plain DateTime; if never set it holds DateTime.MinValue.
        /// </summary>
        [DataMember, ProtoMember(160)]
        public DateTime ActionDateUtc { get; set; }

        [DataMember, ProtoMember(170)]
        public string MovementReferenceNumber { get; set; }

        [DataMember, ProtoMember(180)]
        public string CorrelationIdentifier { get; set; }

        [DataMember, ProtoMember(190)]
        public string MessageStatus { get; set; }

        [DataMember, ProtoMember(200)]
        public int DeclarationStatusCode { get; set; }
    }
}
