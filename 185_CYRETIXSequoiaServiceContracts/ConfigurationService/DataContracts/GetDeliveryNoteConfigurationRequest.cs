/*
 * Asks for delivery note configuration for one site. The site's entity identifier, sent under
 * protobuf tag 10, is the only data the request carries.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDeliveryNoteConfigurationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto SiteIdentity { get; set; }
    }
}
