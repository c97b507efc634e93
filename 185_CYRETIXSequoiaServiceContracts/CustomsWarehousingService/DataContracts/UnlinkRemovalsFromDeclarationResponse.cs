namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Runtime.Serialization;

    using global::ProtoBuf;

    /// <summary>
    /// Response to the <see cref="ICustomsWarehousingService.UnlinkRemovalFromDeclaration"/> operation.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UnlinkRemovalsFromDeclarationResponse
    {
        
    }
}
