namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    /// <summary>
    /// Data contract for Delete SearchCriteria Response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteSearchCriteriaResponse
    {
    }
}
