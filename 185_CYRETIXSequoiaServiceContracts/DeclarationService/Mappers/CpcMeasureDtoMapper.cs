using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class CpcMeasureDtoMapper
    {
        public static ICpcMeasure ToDomain(this CpcMeasureDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // CpcMeasureId is the id given to the provider. A null dto throws a
            // NullReferenceException here, because this property is read before anything else.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICpcMeasure>(dto.CpcMeasureId);
            domain.InjectFrom(dto);
            // Each reference is replaced only when the DTO has one. A null reference keeps
            // whatever the provider or the injection left on the entity.
            if (dto.CpcMeasureGroup != null)
            {
                domain.CpcMeasureGroup = dto.CpcMeasureGroup.ToDomain(domainEntitiesProvider);
            }
            if (dto.CpcMeasureType != null)
            {
                domain.CpcMeasureType = dto.CpcMeasureType.ToDomain(domainEntitiesProvider);
            }
            if (dto.DocumentCode != null)
            {
                domain.DocumentCode = dto.DocumentCode.ToDomain(domainEntitiesProvider);
            }
            if (dto.DocumentStatus != null)
            {
                domain.DocumentStatus = dto.DocumentStatus.ToDomain(domainEntitiesProvider);
            }
            if (dto.CpcMeasureReliefAllowed != null)
            {
                domain.CpcMeasureReliefAllowed = dto.CpcMeasureReliefAllowed.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        public static CpcMeasureDto ToDto(this ICpcMeasure domain)
        {
            var target = new CpcMeasureDto();
            target.InjectFrom(domain);
            // This is written after injection, so CpcMeasureId always equals the domain Id.
            target.CpcMeasureId = domain.Id;
            if (domain.CpcMeasureGroup != null)
            {
                target.CpcMeasureGroup = domain.CpcMeasureGroup.ToDto();
            }
            if (domain.CpcMeasureType != null)
            {
                target.CpcMeasureType = domain.CpcMeasureType.ToDto();
            }
            if (domain.DocumentCode != null)
            {
                target.DocumentCode = domain.DocumentCode.ToDto();
            }
            if (domain.DocumentStatus != null)
            {
                target.DocumentStatus = domain.DocumentStatus.ToDto();
            }
            if (domain.CpcMeasureReliefAllowed != null)
            {
                target.CpcMeasureReliefAllowed = domain.CpcMeasureReliefAllowed.ToDto();
            }
            return target;
        }
    }
}
