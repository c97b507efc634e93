namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// Data contract for Get Organisation Request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetOrganisationRequest
    {
    }
}
