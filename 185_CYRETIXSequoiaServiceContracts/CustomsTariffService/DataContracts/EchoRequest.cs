using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// Generic Echo Request/Response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class EchoRequest
    {
    }
}
