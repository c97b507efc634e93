using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CustomsOfficeLookupDtoMapper
    {
        public static ICustomsOfficeLookup ToDomain(this CustomsOfficeLookupDto customsOfficeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var customsOfficeLookup = domainEntitiesProvider.CreateSequoiaEntity<ICustomsOfficeLookup>(customsOfficeLookupDto.Id);
            customsOfficeLookup.InjectFrom(customsOfficeLookupDto);

            return customsOfficeLookup;
        }

        public static CustomsOfficeLookupDto ToDto(this ICustomsOfficeLookup domain)
        {
            var dto = new CustomsOfficeLookupDto();
            dto.InjectFrom(domain);
            // Set after InjectFrom so the dto's Id is domain.Id regardless of what the
            // name-matched copy did with it.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
