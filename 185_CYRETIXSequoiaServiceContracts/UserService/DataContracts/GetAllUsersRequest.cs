namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// Data contract for GetAllUsers Request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAllUsersRequest
    {
    }
}
