/*
 * Empty reply message for which either serializer writes no fields.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class LogOutResponse
    {
    }
}
