/*
 * Converts a keyword search result between DTO and domain entity in both directions, copying only
 * the properties whose names and types match.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;

    using Omu.ValueInjecter;

    public static class KeywordSearchResultDtoMapper
    {
        public static IKeywordSearchResult ToDomain(this KeywordSearchResultDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider rather than from a constructor, whereas the DTO
            // in the reverse direction is created directly with new.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IKeywordSearchResult>();
            result.InjectFrom(dto);
            return result;
        }

        public static KeywordSearchResultDto ToDto(this IKeywordSearchResult domainObject)
        {
            var result = new KeywordSearchResultDto();
            result.InjectFrom(domainObject);
            return result;
        }
    }
}
