using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Mappers
{
    public static class QuasalixSupervisingOfficeDtoMapper
    {
        public static IQuasalixSupervisingOffice ToDomain(this QuasalixSupervisingOfficeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity, keyed on the DTO's identifier, before any other
            // values are copied onto it.
            var domainQuasalixSupervisingOffice = domainEntitiesProvider.CreateSequoiaEntity<IQuasalixSupervisingOffice>(dto.QuasalixSupervisingOfficeId);

            domainQuasalixSupervisingOffice.InjectFrom(dto);
            
            if (dto.Country != null)
            {
                // Country goes through its own mapper instead of InjectFrom, and when the DTO's
                // Country is null the entity keeps whatever Country the provider gave it.
                domainQuasalixSupervisingOffice.Country = CountryLookupDtoMapper.ToDomain(dto.Country, domainEntitiesProvider);
            }

            return domainQuasalixSupervisingOffice;
        }

        public static QuasalixSupervisingOfficeDto ToDto(this IQuasalixSupervisingOffice domainObject)
        {
            // Id is copied by hand because the DTO names it QuasalixSupervisingOfficeId.
            var quasalixSupervisingOfficeDto = new QuasalixSupervisingOfficeDto
            {
                QuasalixSupervisingOfficeId = domainObject.Id
            };
            
            quasalixSupervisingOfficeDto.InjectFrom(domainObject);
            
            if (domainObject.Country != null)
            {
                quasalixSupervisingOfficeDto.Country = CountryLookupDtoMapper.ToDto(domainObject.Country);
            }

            return quasalixSupervisingOfficeDto;
        }
    }
}
