using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using Omu.ValueInjecter;
using ServicesContract = CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers
{

    /// <summary>
    /// This class provides mappings between <see cref="FindAgentInventoriesNotLinkedToJobResultDto"/> and <see cref="ServicesContract.FindAgentInventoriesNotLinkedToJobResult"/> objects.
    /// </summary>
    public static class FindAgentInventoryNotLinkedToJobResultDtoMapper
    {

        /// <summary>
        /// This method maps from <see cref="FindAgentInventoriesNotLinkedToJobResultDto"/> to <see cref="ServicesContract.FindAgentInventoriesNotLinkedToJobResult"/>.
        /// </summary>
        /// <param name="dto"> The <see cref="FindAgentInventoriesNotLinkedToJobResultDto"/> to convert from.</param>
        /// <returns></returns>
        public static ServicesContract.FindAgentInventoriesNotLinkedToJobResult ToDomain(this FindAgentInventoriesNotLinkedToJobResultDto dto)
        {
            var model = new  ServicesContract.FindAgentInventoriesNotLinkedToJobResult();
            model.IsLastPage= dto.IsLastPage;
            if (dto.UnassignedAgentInventories != null)
            {
                foreach (var unassignedAgentInventoryDto in dto.UnassignedAgentInventories)
                {
                    model.UnassignedAgentInventories.Add(unassignedAgentInventoryDto.ToDomain());
                }
            }
            return model;
        }

        /// <summary>
        /// This method maps from <see cref="ServicesContract.FindAgentInventoriesNotLinkedToJobResult"/>  to<see cref="FindAgentInventoriesNotLinkedToJobResultDto"/> .
        /// </summary>
        /// <param name="domain"> The <see cref="ServicesContract.FindAgentInventoriesNotLinkedToJobResult"/>  to convert from.</param>
        /// <returns></returns>
        public static FindAgentInventoriesNotLinkedToJobResultDto ToDto(this ServicesContract.FindAgentInventoriesNotLinkedToJobResult domain)
        {
            var model = new FindAgentInventoriesNotLinkedToJobResultDto();
            model.InjectFrom(domain);
            if (domain.UnassignedAgentInventories != null)
            {
                foreach (var allocationStatus in domain.UnassignedAgentInventories)
                {
                    model.UnassignedAgentInventories.Add(allocationStatus.ToDto());
                }
            }
            return model;
        }
    }
}
