/*
 * Request naming one file by a version string and a file name, numbered 10 and 20 identically for
 * DataContract and protobuf-net serialization.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// Generic Get File Request/Response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetFileRequest
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string Version { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string FileName { get; set; }
    }
}
