using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DepService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DepService.Mappers
{
    public static class DepResponseDtoMappers
    {
        public static IDepResponse ToDomain(this DepResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDepResponse>(dto.DepResponseId);
            domain.InjectFrom(dto);

            // DepResponseId and Id have different names, so injection cannot copy the id; this
            // line sets it explicitly.
            domain.Id = dto.DepResponseId;

            // The nested DTO and domain lookup types differ, so injection skips them. A null DTO
            // lookup leaves the domain property untouched instead of causing a null dereference.
            if (dto.IcsCode != null)
            {
                domain.IcsCode = dto.IcsCode.ToDomain(domainEntitiesProvider);
            }

            if (dto.StatusOfExportEntry != null)
            {
                domain.StatusOfExportEntry = dto.StatusOfExportEntry.ToDomain(domainEntitiesProvider);
            }

            if (dto.EntryRoute != null)
            {
                domain.EntryRoute = dto.EntryRoute.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        public static DepResponseDto ToDto(this IDepResponse domain)
        {
            var dto = new DepResponseDto();
            dto.InjectFrom(domain);
            dto.DepResponseId = domain.Id;

            if (domain.IcsCode != null)
            {
                dto.IcsCode = domain.IcsCode.ToDto();
            }

            if (domain.StatusOfExportEntry != null)
            {
                dto.StatusOfExportEntry = domain.StatusOfExportEntry.ToDto();
            }

            if (domain.EntryRoute != null)
            {
                dto.EntryRoute = domain.EntryRoute.ToDto();
            }

            return dto;
        }
    }
}
