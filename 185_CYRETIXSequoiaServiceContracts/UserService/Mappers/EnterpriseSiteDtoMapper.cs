/*
 * Converts enterprise sites between EnterpriseSiteDto and IEnterpriseSite, injecting matching
 * properties, setting the id by hand and passing the nested address to EnterpriseAddressDtoMapper,
 * which in turn maps the address's country.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class EnterpriseSiteDtoMapper 
    {
        public static IEnterpriseSite ToDomain(this EnterpriseSiteDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var lSite = domainEntitiesProvider.CreateSequoiaEntity<IEnterpriseSite>(dto.EnterpriseSiteId);
            lSite.InjectFrom(dto);
            // A null address is skipped, so a site can round-trip without one; the address entity
            // is built from the same provider as the site.
            if (dto.Address != null)
            {
                lSite.Address = dto.Address.ToDomain(domainEntitiesProvider);
            }
            return lSite;
        }

        public static EnterpriseSiteDto ToDto(this IEnterpriseSite domain)
        {
            var lSite = new EnterpriseSiteDto();
            lSite.InjectFrom(domain);
            lSite.EnterpriseSiteId = domain.Id;
            if (domain.Address != null)
            {
                lSite.Address = domain.Address.ToDto();
            }
            return lSite;
        }
    }
}
