/*
 * Asks for the latest release, flagging whether the 64-bit build is wanted.
 */
namespace CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetLatestRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public bool GetX64Version { get; set; }
    }
}
