namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

    /// <summary>
    /// The get ICS declaration notification request.
    /// </summary>
    public class GetIcsDeclarationNotificationRequest
    {
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMemberAttribute(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the message id.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMemberAttribute(20)]
        public Guid MessageId { get; set; }
    }

    /// <summary>
    /// The get ICS declaration notification response.
    /// </summary>
    [DataContract]
    [ProtoBuf.ProtoContractAttribute]
    public class GetIcsDeclarationNotificationResponse
    {
        /// <summary>
        /// Gets or sets the ICS declaration notification.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMemberAttribute(10)]
        public IcsDeclarationNotificationDto IcsDeclarationNotification { get; set; }
    }
}
