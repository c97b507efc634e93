namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to delete an arrival template
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCtcArrivalTemplateRequest
    {
        /// <summary>
        /// Gets or sets the template name
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TemplateName { get; set; }
    }
}
