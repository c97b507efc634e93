/*
 * Reply carrying the latest version as a string, as data member and protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetLatestVersionResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public string Version { get; set; }
    }
}
