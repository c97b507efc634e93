namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The get ICS declaration template request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationTemplateRequest
    {
        /// <summary>
        /// Gets or sets the (humanly readable) name of the template.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TemplateName { get; set; }
    }

    /// <summary>
    /// The get ICS declaration template response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationTemplateResponse
    {
        /// <summary>
        /// Gets or sets the ICS declaration template.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IcsDeclarationTemplateDto IcsDeclarationTemplate { get; set; }
    }
}
