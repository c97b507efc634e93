namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The update ICS declaration template response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateIcsDeclarationTemplateResponse
    {
    }

    /// <summary>
    /// The update ICS declaration template request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateIcsDeclarationTemplateRequest
    {
        /// <summary>
        /// Gets or sets the ICS declaration template.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IcsDeclarationTemplateDto IcsDeclarationTemplate { get; set; }
    }
}
