namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The update local ICS declaration request.
    /// </summary>
    [DataContract]
    [ProtoBuf.ProtoContractAttribute]
    public class UpdateLocalIcsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMemberAttribute(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMemberAttribute(20)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMemberAttribute(30)]
        public int? StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the status date time.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMemberAttribute(40)]
        public DateTime? StatusDateTime { get; set; }
    }

    /// <summary>
    /// The update local ICS declaration response.
    /// </summary>
    [DataContract]
    [ProtoBuf.ProtoContractAttribute]
    public class UpdateLocalIcsDeclarationResponse
    {
    }
}
