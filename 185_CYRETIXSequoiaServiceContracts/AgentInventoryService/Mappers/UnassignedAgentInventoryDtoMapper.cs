using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using Omu.ValueInjecter;
using ServicesContract = CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers
{

    /// <summary>
    /// This class provides mappings between <see cref="UnassignedAgentInventoryDto"/> and <see cref="ServicesContract.UnassignedAgentInventory"/> objects.
    /// </summary>
    public static class UnassignedAgentInventoryDtoMapper
    {

        /// <summary>
        /// This method maps from <see cref="UnassignedAgentInventoryDto"/> to <see cref="ServicesContract.UnassignedAgentInventory"/>.
        /// </summary>
        /// <param name="dto"> The <see cref="UnassignedAgentInventoryDto"/> to convert from.</param>
        /// <returns></returns>
        public static ServicesContract.UnassignedAgentInventory ToDomain(this UnassignedAgentInventoryDto dto)
        {
            var model = new ServicesContract.UnassignedAgentInventory();
            model.InjectFrom(dto);
            
            return model;
        }

        /// <summary>
        /// This method maps from <see cref="ServicesContract.UnassignedAgentInventory"/>  to<see cref="UnassignedAgentInventoryDto"/> .
        /// </summary>
        /// <param name="domain"> The <see cref="ServicesContract.UnassignedAgentInventory"/>  to convert from.</param>
        /// <returns></returns>
        public static UnassignedAgentInventoryDto ToDto(this ServicesContract.UnassignedAgentInventory domain)
        {
            var model = new UnassignedAgentInventoryDto();
            model.InjectFrom(domain);
           
            return model;
        }
    }
}
