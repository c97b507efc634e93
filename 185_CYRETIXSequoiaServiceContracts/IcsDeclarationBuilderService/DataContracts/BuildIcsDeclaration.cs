namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.DataContracts
{
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using System.Collections.Generic;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The build ICS declaration request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class BuildIcsDeclarationRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BuildIcsDeclarationRequest"/> class.
        /// </summary>
        public BuildIcsDeclarationRequest()
        {
            AssociatedEntities = new List<EntityIdentifierDto>();
        }

        /// <summary>
        /// Gets or sets the associated entities.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public IList<EntityIdentifierDto> AssociatedEntities { get; set; }

        /// <summary>
        /// Gets or sets the (humanly readable) name of the template.  If this is not set then no template will be used when creating the IE declaration.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string TemplateName { get; set; }

        /// <summary>
        /// Gets or sets the IcsHouseConsignmentCreationEnum
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public IcsHouseConsignmentCreationEnum IcsHouseConsignmentCreationEnum { get; set; }
    }
}
