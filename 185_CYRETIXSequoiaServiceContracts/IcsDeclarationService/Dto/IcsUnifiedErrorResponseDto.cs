namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The root node of the functional error message (IE917)
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class IcsUnifiedErrorResponseDto
    {
        /// <summary>
        /// Gets or sets the notification date time.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public DateTime NotificationDate { get; set; }

        /// <summary>
        /// Gets or sets the country. This is the two-character code for country, e.g. "GB".
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the representative identification. This is the GB ecoNet user that created the message.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public string RepresentativeIdentification { get; set; }

        /// <summary>
        /// Gets or sets the transport document.
        /// </summary>
        [DataMember]
        [ProtoMember(400)]
        public IcsTransportDocumentDto TransportDocument { get; set; }

        /// <summary>
        /// Gets or sets the declarant identification. This is the GB ecoNet user that created the declaration.
        /// <para>
        /// Note this can be set to <see cref="RepresentativeIdentification"/> if nothing is set by the caller, depending on declaration type permissions within CYRETIX.
        /// </para>
        /// </summary>
        [DataMember]
        [ProtoMember(500)]
        public string DeclarantIdentification { get; set; }

        /// <summary>
        /// Gets or sets the GB Customs Office of First Entry reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(600)]
        public string CustomsOfficeOfFirstEntryReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the functional errors.
        /// </summary>
        [DataMember]
        [ProtoMember(700)]
        public List<IcsFunctionalErrorDto> FunctionalErrors { get; set; } = new List<IcsFunctionalErrorDto>();
    }
}
