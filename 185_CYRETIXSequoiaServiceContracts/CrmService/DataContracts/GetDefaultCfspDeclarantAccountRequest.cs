namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Retrieves the default cfsp declarant.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDefaultCfspDeclarantAccountRequest
    {
    }
}
