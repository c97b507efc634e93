namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using ProtoBuf;

    /// <summary>
    /// The get ICS declaration request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }
    }

    /// <summary>
    /// The get ICS declaration response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationResponse
    {
        /// <summary>
        /// Gets or sets the ICS declaration dto.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IcsDeclarationDto IcsDeclarationDto { get; set; }
    }
}
