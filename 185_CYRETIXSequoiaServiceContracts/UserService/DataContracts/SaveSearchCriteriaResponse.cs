namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for Save SearchCriteria Response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveSearchCriteriaResponse { }
}
