/*
 * Returns a job costing site configuration in reply to a save, as one member under protobuf tag 10
 * and the data contract.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveJobCostingSiteConfigurationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public JobCostingSiteConfigurationDto JobCostingSiteConfiguration { get; set; }
    }
}
