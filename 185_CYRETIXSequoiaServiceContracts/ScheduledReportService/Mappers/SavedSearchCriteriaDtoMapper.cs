using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Mappers
{
    public static class SavedSearchCriteriaDtoMapper
    {
        public static ISavedSearchCriteria ToDomain(this SavedSearchCriteriaDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var savedSearchCriteria = domainEntitiesProvider.CreateSequoiaEntity<ISavedSearchCriteria>(dto.SavedSearchCriteriaId);

            savedSearchCriteria.InjectFrom(dto);

            // Assigned after InjectFrom, so the converted query replaces whatever the property
            // copy put there; a null query on the DTO leaves the entity's query null.
            savedSearchCriteria.SearchCriteriaQuery = dto.SearchCriteriaQuery?.ToDomain();

            return savedSearchCriteria;
        }

        public static SavedSearchCriteriaDto ToDto(this ISavedSearchCriteria domain)
        {
            var dto = new SavedSearchCriteriaDto();

            dto.InjectFrom(domain);
            dto.SavedSearchCriteriaId = domain.Id;
            // A null domain query stays null on the DTO instead of being converted.
            dto.SearchCriteriaQuery = domain.SearchCriteriaQuery?.ToDto();

            return dto;
        }
    }
}
