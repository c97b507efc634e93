/*
 * Converts CRM CPC defaults between DTO and domain form. The one nested supervising office is
 * converted by its own mapper, and only when it is present.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class CrmCpcDefaultDtoMapper
    {
        public static ICrmCpcDefault ToDomain(this CrmCpcDefaultDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created with the DTO's AccountId, then Id is set to CrmCpcDefaultId
            // before injection. A same-named, same-typed DTO property would therefore still
            // overwrite Id.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICrmCpcDefault>(dto.AccountId);
            domain.Id = dto.CrmCpcDefaultId;
            domain.InjectFrom(dto);
            if (dto.QuasalixSupervisingOffice != null)
            {
                domain.QuasalixSupervisingOffice = dto.QuasalixSupervisingOffice.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        public static CrmCpcDefaultDto ToDto(this ICrmCpcDefault domain)
        {
            // CrmCpcDefaultId is filled from domain.Id in the initializer, ahead of injection.
            var target = new CrmCpcDefaultDto { CrmCpcDefaultId = domain.Id };
            target.InjectFrom(domain);
            if (domain.QuasalixSupervisingOffice != null)
            {
                target.QuasalixSupervisingOffice = domain.QuasalixSupervisingOffice.ToDto();
            }
            return target;
        }
    }
}
