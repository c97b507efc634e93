namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Delete Crm Product response data contract.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteProductResponse
    {

    }
}
