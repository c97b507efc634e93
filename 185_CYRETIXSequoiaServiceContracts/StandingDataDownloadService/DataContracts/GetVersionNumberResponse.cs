/*
 * Response carrying the version number as a string under protobuf tag 10, so no numeric parsing
 * happens at this layer.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.StandingDataDownloadService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetVersionNumberResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public string VersionNumber { get; set; }
    }
}
