/*
 * Request carrying the identifier of the removal whose state is reset; it has no serialization
 * attributes.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    public class ResetRemovalStateRequest
    {
        public EntityIdentifierDto RemovalIdentity { get; set; } 
    }
}
