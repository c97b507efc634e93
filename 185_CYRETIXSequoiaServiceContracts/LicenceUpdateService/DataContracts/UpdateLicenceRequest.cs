/*
 * Empty request contract for a licence update, serializable by DataContractSerializer and
 * protobuf-net.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceUpdateService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdateLicenceRequest
    {
    }
}
