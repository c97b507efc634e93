/*
 * Request contract holding only an IsTest flag. Its protobuf tag 10 identifies it on the wire, so
 * renumbering breaks existing peers.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.StandingDataDownloadService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetLatestVersionRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public bool IsTest { get; set; }
    }
}
