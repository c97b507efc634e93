/*
 * Maps a customs warehouse authorisation, together with its list of sites, between domain and DTO.
 * Scalar properties are copied by name with InjectFrom, and the id is set explicitly from
 * WarehouseAuthorisationId. Each site is converted individually through
 * CustomsWarehouseSiteDtoMapper and appended to the target's existing Sites collection.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
    public static class CustomsWarehouseAuthorisationDtoMapper
    {
        public static IAuthorisation ToDomain(this CustomsWarehouseAuthorisationDto customsWarehouseAuthorisationDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var authorisation = domainEntitiesProvider.CreateSequoiaEntity<IAuthorisation>(customsWarehouseAuthorisationDto.WarehouseAuthorisationId);
            authorisation.InjectFrom(customsWarehouseAuthorisationDto);
            // Assigned after InjectFrom so the DTO's WarehouseAuthorisationId overrides anything
            // the by-name copy wrote to Id.
            authorisation.Id = customsWarehouseAuthorisationDto.WarehouseAuthorisationId;

            // Sites are appended to the collection already on the created entity, so that
            // collection must be non-null. A null DTO list adds nothing.
            if (customsWarehouseAuthorisationDto.Sites != null)
            {
                customsWarehouseAuthorisationDto.Sites.ToList().ForEach(site =>
                {
                    authorisation.Sites.Add(CustomsWarehouseSiteDtoMapper.ToDomain(site, domainEntitiesProvider));
                });
            }
            return authorisation;
        }


        public static CustomsWarehouseAuthorisationDto ToDto(this IAuthorisation authorisation)
        {
            var customsWarehouseAuthorisationDto = new CustomsWarehouseAuthorisationDto();
            customsWarehouseAuthorisationDto.InjectFrom(authorisation);
            customsWarehouseAuthorisationDto.WarehouseAuthorisationId = authorisation.Id;
            // Both Sites collections must be non-null here: the domain list is enumerated, and the
            // new DTO's list is appended to. ToList enumerates a snapshot of the domain sites.
            authorisation.Sites.ToList().ForEach(site =>
            {
                customsWarehouseAuthorisationDto.Sites.Add(CustomsWarehouseSiteDtoMapper.ToDto(site));
            });
            return customsWarehouseAuthorisationDto;
        }
    }
}
