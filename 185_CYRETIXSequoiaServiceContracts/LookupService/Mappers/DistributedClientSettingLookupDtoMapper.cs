using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class DistributedClientSettingLookupDtoMapper
    {
        public static IDistributedClientSettingLookup ToDomain(this DistributedClientSettingLookupDto distributedClientSettingLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created without an id argument, unlike most of the lookup mappers here, so nothing
            // is seeded before the copy.
            var distributedClientSettingLookup = domainEntitiesProvider.CreateSequoiaEntity<IDistributedClientSettingLookup>();
            distributedClientSettingLookup.InjectFrom(distributedClientSettingLookupDto);

            return distributedClientSettingLookup;
        }

        public static DistributedClientSettingLookupDto ToDto(this IDistributedClientSettingLookup domain)
        {
            var dto = new DistributedClientSettingLookupDto();
            dto.InjectFrom(domain);
            // Assigned after the injection so the dto always carries domain.Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
