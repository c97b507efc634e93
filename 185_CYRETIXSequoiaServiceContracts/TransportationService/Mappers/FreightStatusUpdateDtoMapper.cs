/*
 * Converts a freight status update and its list of detail entries between DTO and domain form.
 * Each direction creates the target and copies matching properties with ValueInjecter. It then
 * rebuilds the StatusUpdates list by sending every item through
 * FreightStatusUpdateDetailDtoMapper.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class FreightStatusUpdateDtoMapper
    {
        public static IFreightStatusUpdate ToDomain(this FreightStatusUpdateDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created under ParentId, which ToDto fills from the domain Id. An
            // update with Id 42 therefore travels as ParentId 42 and comes back as Id 42.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFreightStatusUpdate>(dto.ParentId);
            domain.InjectFrom(dto);

            // The list constructor enumerates the Select at once, so the result is a new list in
            // the same order. A null DTO list leaves StatusUpdates as the provider and the
            // injection left it.
            if (dto.StatusUpdates != null)
                domain.StatusUpdates = new System.Collections.Generic.List<IFreightStatusUpdateDetail>(dto.StatusUpdates.Select(x =>
                    FreightStatusUpdateDetailDtoMapper.ToDomain(x, domainEntitiesProvider)));

            return domain;
        }

        public static FreightStatusUpdateDto ToDto(this IFreightStatusUpdate domain)
        {
            var dto = new FreightStatusUpdateDto();
            dto.InjectFrom(domain);

            dto.ParentId = domain.Id;

            if (domain.StatusUpdates != null)
                dto.StatusUpdates = new System.Collections.Generic.List<FreightStatusUpdateDetailDto>(domain.StatusUpdates.Select(x =>
                    FreightStatusUpdateDetailDtoMapper.ToDto(x)));

            return dto;
        }
    }
}
