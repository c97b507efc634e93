/*
 * Converts CDS additional information between its DTO and its domain entity. It copies the
 * matching properties, sets the id explicitly, and maps the nested Account only when it is
 * present.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using Omu.ValueInjecter;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Events.Mappers;

    public static class CrmCdsAdditionalInformationDtoMapper
    {
        public static ICrmCdsAdditionalInformation ToDomain(
           this CrmCdsAdditionalInformationDto dto,
           IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created under the DTO's own id.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICrmCdsAdditionalInformation>(dto.CrmCdsAdditionalInformationId);

            entity.InjectFrom(dto);
            entity.Id = dto.CrmCdsAdditionalInformationId;

            if (dto.Account != null)
            {
                entity.Account = dto.Account.ToDomain(domainEntitiesProvider);
            }

            return entity;
        }

        public static CrmCdsAdditionalInformationDto ToDto(this ICrmCdsAdditionalInformation domain)
        {
            var dto = new CrmCdsAdditionalInformationDto();
            
            dto.InjectFrom(domain);
            dto.CrmCdsAdditionalInformationId = domain.Id;

            if (domain.Account != null)
            {
                // When the domain Account is null, dto.Account is not assigned here.
                dto.Account = domain.Account.ToDto();
            }

            return dto;
        }
    }
}
