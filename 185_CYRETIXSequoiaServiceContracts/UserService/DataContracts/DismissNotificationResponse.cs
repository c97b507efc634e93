namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a DismissNotificationResponse, which just indicates that the notification has been dismissed.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DismissNotificationResponse { }
}
