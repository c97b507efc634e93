/*
 * Converts an accounting rejection between DTO and domain form. AccountingRejectionId is the id
 * passed to the provider, and it is set from domain.Id when the DTO is built. All other values
 * move by name-and-type injection.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class GbAccountingRejectionDtoMapper
    {
        public static IGbAccountingRejection ToDomain(this GbAccountingRejectionDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
           var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbAccountingRejection>(dto.AccountingRejectionId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static GbAccountingRejectionDto ToDto(this IGbAccountingRejection domain)
        {
            var target = new GbAccountingRejectionDto();
            target.InjectFrom(domain);
            // This is assigned after injection, so the DTO key always ends up as domain.Id.
            target.AccountingRejectionId = domain.Id;
            return target;
        }
    }
}
