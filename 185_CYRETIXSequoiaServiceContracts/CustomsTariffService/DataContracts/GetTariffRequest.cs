/*
 * Request with one version string, numbered 10 for DataContract and protobuf-net serialization
 * alike.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetTariffRequest
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string Version { get; set; }
    }
}
