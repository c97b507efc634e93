namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The get locally stored ICS declaration request.
    /// </summary>
    public class GetLocallyStoredIcsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMemberAttribute(20)]
        public string LocalReferenceNumber { get; set; }
    }

    /// <summary>
    /// The get locally stored ICS declaration by MRN response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetLocallyStoredIcsDeclarationByMrnResponse
    {
        /// <summary>
        /// Gets or sets the ICS declaration dto.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IcsDeclarationDto IcsDeclarationDto { get; set; }
    }

    /// <summary>
    /// The get locally stored ICS declaration response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetLocallyStoredIcsDeclarationResponse
    {
        /// <summary>
        /// Gets or sets the ICS declaration dto.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IcsDeclarationDto IcsDeclarationDto { get; set; }
    }
}
