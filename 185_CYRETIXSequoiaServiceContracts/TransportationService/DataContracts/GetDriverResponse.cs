/*
 * Returns the full driver detail, the same DriverDetailDto that UpdateDriverRequest sends and
 * UpdateDriverResponse returns.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDriverResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public DriverDetailDto DriverDetail { get; set; }
    }
}
