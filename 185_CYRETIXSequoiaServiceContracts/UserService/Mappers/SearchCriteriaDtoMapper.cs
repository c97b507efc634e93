/*
 * Converts search criteria between SearchCriteriaDto and ISearchCriteria: injection copies
 * matching properties, SearchCriteriaId is carried to and from Id, and the nested query is passed
 * to the common DTO mappers.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class SearchCriteriaDtoMapper
    {
        public static ISearchCriteria ToDomain(this SearchCriteriaDto searchCriteriaDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Unlike most mappers here, the entity is created without an id, and the id is
            // assigned after injection.
            ISearchCriteria searchCriteria = domainEntitiesProvider.CreateSequoiaEntity<ISearchCriteria>();
            searchCriteria.InjectFrom(searchCriteriaDto);
            searchCriteria.Id = searchCriteriaDto.SearchCriteriaId;
            // A null query stays null in both directions instead of being converted; this query
            // mapper takes no provider.
            searchCriteria.SearchCriteriaQuery = searchCriteriaDto.SearchCriteriaQuery == null ? null : searchCriteriaDto.SearchCriteriaQuery.ToDomain();
            return searchCriteria;
        }

        public static SearchCriteriaDto ToDto(this ISearchCriteria searchCriteria)
        {
            SearchCriteriaDto lSearchCriteriaDto = new SearchCriteriaDto();
            lSearchCriteriaDto.InjectFrom(searchCriteria);
            lSearchCriteriaDto.SearchCriteriaId = searchCriteria.Id;
            lSearchCriteriaDto.SearchCriteriaQuery = searchCriteria.SearchCriteriaQuery == null ? null : searchCriteria.SearchCriteriaQuery.ToDto();
            return lSearchCriteriaDto;
        }
    }
}
