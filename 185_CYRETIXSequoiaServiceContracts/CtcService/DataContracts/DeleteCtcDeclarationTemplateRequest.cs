namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to delete a declaration template
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCtcDeclarationTemplateRequest
    {
        /// <summary>
        /// Gets or sets the template name
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TemplateName { get; set; }
    }
}
