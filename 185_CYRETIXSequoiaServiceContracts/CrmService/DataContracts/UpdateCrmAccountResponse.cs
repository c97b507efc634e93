namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// Update account response data contract.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateCrmAccountResponse
    {
    }
}
