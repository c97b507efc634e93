namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract defining response to persist a new item favourite configuration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class StoreItemFavouriteConfigurationForProcessingResponse
    {   
    }
}
