/*
 * Response message carrying a single consolidation configuration, serializable by both the
 * DataContract serializer and protobuf-net.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetConfigurationResponse
    {
        /// <summary>
        /// Protobuf field number 10 identifies this property on the wire, so changing it breaks
        /// reading data serialized earlier.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public ConsolidationConfigurationDto ConsolidationConfiguration { get; set; }
    }
}
