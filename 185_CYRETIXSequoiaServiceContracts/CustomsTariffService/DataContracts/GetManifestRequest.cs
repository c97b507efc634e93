using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// GetManifest service request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetManifestRequest
    {
    }
}
