/*
 * Requests warehouse sites and carries a single warehouse authorisation code string under protobuf
 * tag 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetAllWarehouseSitesRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string WarehouseAuthorisationCode { get; set; }
    }
}
