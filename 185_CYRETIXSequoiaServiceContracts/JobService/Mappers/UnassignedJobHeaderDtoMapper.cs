/*
 * Converts a single unassigned job header between its DTO and contract forms by creating a new
 * target and copying the properties that match by name and type; the paged result mapper calls
 * these methods once per list item.
 */
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class UnassignedJobHeaderDtoMapper
    {
        public static UnassignedJobHeader ToDomain(this UnassignedJobHeaderDto dto)
        {
            var unassignedJobHeader = new UnassignedJobHeader();
            unassignedJobHeader.InjectFrom(dto);
            return unassignedJobHeader;
        }

        public static UnassignedJobHeaderDto ToDto(this UnassignedJobHeader domain)
        {
            var unassignedJobHeader = new UnassignedJobHeaderDto();
            unassignedJobHeader.InjectFrom(domain);
            return unassignedJobHeader;
        }
    }
}
