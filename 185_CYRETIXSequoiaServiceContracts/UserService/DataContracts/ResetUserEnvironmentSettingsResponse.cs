namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a ResetUserEnvironmentSettingsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ResetUserEnvironmentSettingsResponse { }
}
