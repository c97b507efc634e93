using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class MessagingBadgeLookupDtoMapper
    {
        public static IMessagingBadgeLookup ToDomain(this MessagingBadgeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IMessagingBadgeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<IMessagingBadgeLookup>(dto.MessagingBadgeLookupId);

            domain.InjectFrom(dto);

            return domain;
        }

        public static MessagingBadgeLookupDto ToDto(this IMessagingBadgeLookup domain)
        {
            var dto = new MessagingBadgeLookupDto();

            dto.InjectFrom(domain);
            // Injection pairs properties by name, so Id and MessagingBadgeLookupId are not matched
            // by it; this line carries the key.
            dto.MessagingBadgeLookupId = domain.Id;

            return dto;
        }
    }
}
