using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    /// <summary>
    /// Represents Save Collection Note Details Request request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveCollectionNoteDetailsRequest
    {
        /// <summary>
        /// Gets or sets Site Identity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto SiteIdentity { get; set; }

        /// <summary>
        /// Gets or sets Collection Note Configuration
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public CollectionNoteConfigurationDto Configuration { get; set; }
   }
}
