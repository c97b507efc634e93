/*
 * Empty response message, serializable by both DataContract and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ProcessNotificationResponse
    {
    }
}
