namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Data Contract that defines a request for the Logged in users
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetLoggedInUserInformationRequest
    {

    }
}
