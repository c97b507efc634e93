/*
 * Names a site by entity identifier for a configuration lookup. The identifier is the only field,
 * under protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetConfigurationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto SiteIdentifier { get; set; }
    }
}
