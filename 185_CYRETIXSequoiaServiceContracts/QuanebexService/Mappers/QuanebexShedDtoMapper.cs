/*
 * Converts sheds between DTO and domain entity. Flat properties are copied with ValueInjecter and
 * the identifier is set explicitly from QuanebexShedId. The nested Location is converted
 * separately through its own mappers.
 */
namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using LookupService.Mappers;
    using Omu.ValueInjecter;
    
    public static class QuanebexShedDtoMapper
    {
        public static IQuanebexShed ToDomain(this QuanebexShedDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexShed>(dto.QuanebexShedId);

            entity.InjectFrom(dto);
            entity.Id = dto.QuanebexShedId;

            // Skips the nested mapper when the DTO has no location, so a shed without one maps
            // without an error.
            if (dto.Location != null)
            {
                entity.Location = dto.Location.ToDomain(domainEntitiesProvider);       
            }

            return entity;
        }

        public static QuanebexShedDto ToDto(this IQuanebexShed domainObject)
        {
            var dto = new QuanebexShedDto();
            dto.InjectFrom(domainObject);
            dto.QuanebexShedId = domainObject.Id;

            // Same null guard in the other direction; the nested ToDto is called only when a
            // location is present.
            if (domainObject.Location != null)
            {
                dto.Location = domainObject.Location.ToDto();
            }

            return dto;
        }
    }
}
