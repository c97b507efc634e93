namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The get raw ICS message request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetRawIcsMessageRequest
    {
        /// <summary>
        /// Gets or sets the message id.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid MessageId { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }
    }

    /// <summary>
    /// The get raw ICS message response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetRawIcsMessageResponse
    {
        /// <summary>
        /// Gets or sets the xml message.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string XmlMessage { get; set; }
    }
}
