/*
 * Converts an amendment response between DTO and domain form by injection. The DTO's Id is passed
 * to the provider when the entity is created.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class GbAmendmentResponseDtoMapper
    {
        public static IGbAmendmentResponse ToDomain(this GbAmendmentResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbAmendmentResponse>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }

        public static GbAmendmentResponseDto ToDto(this IGbAmendmentResponse domain)
        {
            var target = new GbAmendmentResponseDto();
            target.InjectFrom(domain);
            // Id is assigned again after injection, so the DTO's Id holds domain.Id whether or not
            // injection copied it.
            target.Id = domain.Id;
            return target;
        }
    }
}
