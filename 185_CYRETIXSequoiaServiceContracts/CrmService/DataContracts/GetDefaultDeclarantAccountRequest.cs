namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The default declarant for a client.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDefaultDeclarantAccountRequest
    {
    }
}
