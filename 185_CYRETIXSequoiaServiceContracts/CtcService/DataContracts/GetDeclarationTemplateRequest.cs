namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to Get A declaration Template
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDeclarationTemplateRequest
    {
        /// <summary>
        /// Gets or sets the name of the template to get
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TemplateName { get; set; }
    }
}
