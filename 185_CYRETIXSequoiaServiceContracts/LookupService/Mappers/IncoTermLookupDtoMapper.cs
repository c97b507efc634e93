/*
 * Creates a domain incoterm lookup from its DTO. The entities provider builds the entity, passing
 * the DTO's Id, and ValueInjecter then copies each property with a matching name and type;
 * anything unmatched keeps the provider's value.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IncoTermLookupDtoMapper
    {
        public static IIncoTermLookup ToDomain(this IncoTermLookupDto incoTermLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IIncoTermLookup>(incoTermLookupDto.Id);

            sequoiaEntity.InjectFrom(incoTermLookupDto);

            return sequoiaEntity;
        }
    }
}
