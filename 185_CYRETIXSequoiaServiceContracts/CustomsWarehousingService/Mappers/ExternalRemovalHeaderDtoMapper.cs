using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class ExternalRemovalHeaderDtoMapper
    {
        public static IExternalRemovalHeader ToDomain(this ExternalRemovalHeaderDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IExternalRemovalHeader>(dto.ExternalRemovalHeaderId);
            entity.InjectFrom(dto);

            // A null nested DTO is skipped, so the entity keeps the value it had from creation
            // rather than being set to null.
            if (dto.Depositor != null)
            {
                entity.Depositor = dto.Depositor.ToDomain(domainEntitiesProvider);
            }

            if (dto.WarehouseAuthorisation != null)
            {
                entity.WarehouseAuthorisation = dto.WarehouseAuthorisation.ToDomain(domainEntitiesProvider);
            }

            if (dto.Site != null)
            {
                entity.Site = dto.Site.ToDomain(domainEntitiesProvider);
            }

            if (dto.ExternalRemovalRows != null)
            {
                // A fresh list replaces any existing rows. An empty DTO list gives an empty,
                // non-null list, while a null DTO list leaves the entity's rows untouched.
                entity.ExternalRemovalRows = new List<IExternalRemovalRow>();
                foreach (var externalRemovalRowDto in dto.ExternalRemovalRows)
                {
                    // Rows keep their order: a header DTO with three rows yields three row
                    // entities in the same sequence.
                    entity.ExternalRemovalRows.Add(externalRemovalRowDto.ToDomain(domainEntitiesProvider));
                }
            }

            return entity;
        }

        public static ExternalRemovalHeaderDto ToDto(this IExternalRemovalHeader domain)
        {
            var dto = new ExternalRemovalHeaderDto();
            dto.InjectFrom(domain);
            // Copied explicitly because the entity's Id and the DTO's ExternalRemovalHeaderId
            // differ in name.
            dto.ExternalRemovalHeaderId = domain.Id;

            if (domain.Depositor != null)
            {
                dto.Depositor = domain.Depositor.ToDto();
            }

            if (domain.WarehouseAuthorisation != null)
            {
                dto.WarehouseAuthorisation = domain.WarehouseAuthorisation.ToDto();
            }

            if (domain.Site != null)
            {
                dto.Site = domain.Site.ToDto();
            }

            if (domain.ExternalRemovalRows != null)
            {
                dto.ExternalRemovalRows = new List<ExternalRemovalRowDto>();
                foreach (var externalRemovalRowDto in domain.ExternalRemovalRows)
                {
                    dto.ExternalRemovalRows.Add(externalRemovalRowDto.ToDto());
                }
            }

            return dto;
        }
    }
}
