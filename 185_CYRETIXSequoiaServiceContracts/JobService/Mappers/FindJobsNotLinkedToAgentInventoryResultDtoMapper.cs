/*
 * Converts a paged job search result between its DTO and contract forms, in both directions. Each
 * direction copies the last-page flag and then converts the header list one item at a time through
 * the UnassignedJobHeader mappers, so each side gets its own new header objects.
 */
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class FindJobsNotLinkedToAgentInventoryResultDtoMapper
    {
        public static FindJobsNotLinkedToAgentInventoryResult ToDomain(this FindJobsNotLinkedToAgentInventoryResultDto dto)
        {
            var result = new FindJobsNotLinkedToAgentInventoryResult();

            result.IsLastPage = dto.IsLastPage;

            // A null header list is skipped, which leaves the result's collection as its
            // constructor made it; the Add call below needs that collection to be non-null.
            if (dto.UnassignedJobHeaders != null)
            {
                foreach (var unassignedJobHeaderDto in dto.UnassignedJobHeaders)
                {
                    result.UnassignedJobHeaders.Add(unassignedJobHeaderDto.ToDomain());
                }
            }

            return result;
        }
        public static FindJobsNotLinkedToAgentInventoryResultDto ToDto(this FindJobsNotLinkedToAgentInventoryResult domain)
        {
            var result = new FindJobsNotLinkedToAgentInventoryResultDto();
            // InjectFrom copies properties that match by name and type, such as IsLastPage; the
            // two header lists hold different element types, so the loop below converts them.
            result.InjectFrom(domain);

            if (domain.UnassignedJobHeaders != null)
            {
                foreach (var unassignedJobHeader in domain.UnassignedJobHeaders)
                {
                    result.UnassignedJobHeaders.Add(unassignedJobHeader.ToDto());
                }
            }

            return result;
        }
    }
}
