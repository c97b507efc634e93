/*
 * Reply carrying one site configuration DTO, typed from the configuration service's DTO namespace,
 * under protobuf tag 10; it is null when never set.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetJobCostingSiteConfigurationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public JobCostingSiteConfigurationDto JobCostingSiteConfiguration { get; set; }
    }
}
