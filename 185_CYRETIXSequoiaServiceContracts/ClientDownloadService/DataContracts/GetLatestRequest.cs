/*
 * Empty request message that carries no fields and is marked for both data-contract and protobuf
 * serialization.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ClientDownloadService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetLatestRequest
    {

    }
}
