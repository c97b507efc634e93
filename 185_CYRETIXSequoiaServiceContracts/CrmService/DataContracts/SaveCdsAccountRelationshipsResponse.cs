namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract defining response to save new account relationship.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveCdsAccountRelationshipsResponse
    {
    }
}
