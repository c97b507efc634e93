/*
 * Replies to a create call with a customs warehouse authorisation, serialised by data contract and
 * by protobuf under field tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateWarehouseAuthorisationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CustomsWarehouseAuthorisationDto Authorisation { get; set; }
    }
}
