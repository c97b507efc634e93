using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class QuasalixSupervisingOfficeLookupDtoMapper
    {
        public static IQuasalixSupervisingOfficeLookup ToDomain(this QuasalixSupervisingOfficeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IQuasalixSupervisingOfficeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<IQuasalixSupervisingOfficeLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static QuasalixSupervisingOfficeLookupDto ToDto(this IQuasalixSupervisingOfficeLookup domain)
        {
            QuasalixSupervisingOfficeLookupDto dto = new QuasalixSupervisingOfficeLookupDto();

            dto.InjectFrom(domain);

            // Last write wins, so the DTO's Id matches the entity's.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
