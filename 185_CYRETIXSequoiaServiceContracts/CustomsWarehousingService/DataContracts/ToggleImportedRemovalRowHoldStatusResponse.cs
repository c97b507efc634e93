/*
 * Empty response for toggling a row's hold status; it carries no data.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Runtime.Serialization;

    using global::ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ToggleImportedRemovalRowHoldStatusResponse
    {
    }
}
