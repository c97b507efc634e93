namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract that defines the fault raised when another user's search criteria is to be deleted
    /// </summary>
    [DataContract]
    public class CannotDeleteOtherUserSearchCriteriaFault { }
}
