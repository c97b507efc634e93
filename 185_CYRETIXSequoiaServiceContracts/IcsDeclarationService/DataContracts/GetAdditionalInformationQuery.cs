namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The get additional information query request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAdditionalInformationQueryRequest
    {
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the request detail message id.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid RequestDetailMessageId { get; set; }
    }
}
