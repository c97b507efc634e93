/*
 * Empty request asking the RPC gateway for its registered servers.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetRegisteredServersRequest
    {
    }
}
