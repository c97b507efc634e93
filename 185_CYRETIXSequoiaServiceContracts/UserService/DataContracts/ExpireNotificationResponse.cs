namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// Data contract for expire notification response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ExpireNotificationResponse { }
}
