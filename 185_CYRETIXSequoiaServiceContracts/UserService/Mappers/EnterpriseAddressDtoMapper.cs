/*
 * Converts enterprise addresses between EnterpriseAddressDto and IEnterpriseAddress: ValueInjecter
 * copies matching properties, the id is set explicitly, and the nested country goes through the
 * lookup service mappers.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class EnterpriseAddressDtoMapper
    {
        public static IEnterpriseAddress ToDomain(this EnterpriseAddressDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var lAddress = domainEntitiesProvider.CreateSequoiaEntity<IEnterpriseAddress>(dto.EnterpriseAddressId);
            lAddress.InjectFrom(dto);
            // Country needs its own conversion after injection; a null country leaves the domain's
            // Country untouched.
            if (dto.Country != null)
            {
                lAddress.Country = dto.Country.ToDomain(domainEntitiesProvider);
            }
            return lAddress;
        }

        public static EnterpriseAddressDto ToDto(this IEnterpriseAddress domain)
        {
            var lAddress = new EnterpriseAddressDto();
            lAddress.InjectFrom(domain);
            // The DTO's id field is named EnterpriseAddressId, so injection cannot fill it from
            // Id.
            lAddress.EnterpriseAddressId = domain.Id;
            if (domain.Country != null)
            {
                lAddress.Country = domain.Country.ToDto();
            }
            return lAddress;
        }
    }
}
