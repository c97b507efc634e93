/*
 * Returns the driver details after the update, using the same DTO type and tag as the request.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdateDriverResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public DriverDetailDto DriverDetail { get; set; }
    }
}
