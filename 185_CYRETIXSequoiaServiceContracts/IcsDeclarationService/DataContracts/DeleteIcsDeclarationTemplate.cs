namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The delete ICS declaration template request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteIcsDeclarationTemplateRequest
    {
        /// <summary>
        /// Gets or sets the (humanly readable) name of the template.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TemplateName { get; set; }
    }

    /// <summary>
    /// The delete ICS declaration template response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteIcsDeclarationTemplateResponse
    {
    }
}
