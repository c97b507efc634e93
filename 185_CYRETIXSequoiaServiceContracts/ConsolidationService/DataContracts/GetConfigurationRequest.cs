/*
 * Request naming the site whose configuration is fetched, under data member order 10 and protobuf
 * tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetConfigurationRequest
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public EntityIdentifierDto SiteIdentifier { get; set; }
    }
}
