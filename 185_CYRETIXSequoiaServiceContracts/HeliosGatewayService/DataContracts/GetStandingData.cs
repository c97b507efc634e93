/*
 * Defines a request carrying a RequestKey string and a response carrying a StandingData string;
 * unlike the neighbouring contracts, both use protobuf tag 1, not 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetStandingDataResponse
    {
        [DataMember]
        [ProtoBuf.ProtoMember(1)]
        public string StandingData { get; set; }
    }

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetStandingDataRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(1)]
        public string RequestKey { get; set; }
    }
}
