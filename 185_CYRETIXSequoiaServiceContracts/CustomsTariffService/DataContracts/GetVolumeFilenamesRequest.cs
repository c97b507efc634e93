/*
 * Field-free request paired with the volume filenames response.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetVolumeFilenamesRequest
    {
    }
}
