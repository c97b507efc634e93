namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;

    using global::ProtoBuf;

    /// <summary>
    /// Update account Declaration Defaults response data contract.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateDeclarationDefaultsResponse
    {
    }
}
