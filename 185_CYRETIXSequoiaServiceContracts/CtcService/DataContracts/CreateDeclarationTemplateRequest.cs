using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request containing a DTO representation of a ctc declaration template
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateDeclarationTemplateRequest
    {
        /// <summary>
        /// Gets or sets the declaration template to create
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CtcDeclarationTemplateDto CtcDeclarationTemplate { get; set; }
    }
}
