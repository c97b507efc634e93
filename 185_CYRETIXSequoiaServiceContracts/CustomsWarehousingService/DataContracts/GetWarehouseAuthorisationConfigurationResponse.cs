/*
 * Response contract returning an authorisation DTO taken from the configuration service contracts,
 * under protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetWarehouseAuthorisationConfigurationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CustomsWarehouseAuthorisationDto Authorisation { get; set; }
    }
}
