/*
 * Request that filters warehouse locations by two strings, Badge and Location, sent as protobuf
 * fields 10 and 20; either may be null.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetQuanebexWarehouseLocationsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string Badge { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Location { get; set; }

    }
}
