namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The create ICS declaration template response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateIcsDeclarationTemplateResponse
    {
    }

    /// <summary>
    /// The create ICS declaration template request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateIcsDeclarationTemplateRequest
    {
        /// <summary>
        /// Gets or sets the ICS declaration template.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IcsDeclarationTemplateDto IcsDeclarationTemplate { get; set; }
    }
}
