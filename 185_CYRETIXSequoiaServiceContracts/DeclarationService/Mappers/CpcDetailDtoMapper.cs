/*
 * Converts a CPC detail and its children between DTO and domain form. Each direction injects flat
 * properties first, then converts the optional CpcCode. It then walks three child lists (measures,
 * AI statements and excluded payment methods) and converts every element with its own mapper.
 * CpcDetailDtoId carries the identity: it is given to the provider when the entity is created, and
 * it is refilled from domain.Id when the DTO is built.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class CpcDetailDtoMapper
    {
        public static ICpcDetail ToDomain(this CpcDetailDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICpcDetail>(dto.CpcDetailDtoId);
            domain.InjectFrom(dto);
            if (dto.CpcCode != null)
            {
                domain.CpcCode = dto.CpcCode.ToDomain(domainEntitiesProvider);
            }
            // Elements are appended to the collections the created entity already exposes, so this
            // relies on the provider returning non-null lists. For example, a DTO with two
            // measures and a null statements list yields two added measures, and the statements
            // list is left untouched.
            if (dto.CpcMeasures != null)
            {
                foreach (var item in dto.CpcMeasures)
                {
                    domain.CpcMeasures.Add(item.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.CpcAiStatements != null)
            {
                foreach (var item in dto.CpcAiStatements)
                {
                    domain.CpcAiStatements.Add(item.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.ExcludedMethodOfPayments != null)
            {
                foreach (var item in dto.ExcludedMethodOfPayments)
                {
                    domain.ExcludedMethodOfPayments.Add(item.ToDomain(domainEntitiesProvider));
                }
            }
            return domain;
        }

        public static CpcDetailDto ToDto(this ICpcDetail domain)
        {
            var target = new CpcDetailDto();
            target.InjectFrom(domain);
            target.CpcDetailDtoId = domain.Id;
            if (domain.CpcCode != null)
            {
                target.CpcCode = domain.CpcCode.ToDto();
            }
            // A null domain list is skipped, and the DTO list stays as its constructor made it.
            // Each Add here also needs that DTO list to be non-null.
            if (domain.CpcMeasures != null)
            {
                foreach (var item in domain.CpcMeasures)
                {
                    target.CpcMeasures.Add(item.ToDto());
                }
            }
            if (domain.CpcAiStatements != null)
            {
                foreach (var item in domain.CpcAiStatements)
                {
                    target.CpcAiStatements.Add(item.ToDto());
                }
            }
            if (domain.ExcludedMethodOfPayments != null)
            {
                foreach (var item in domain.ExcludedMethodOfPayments)
                {
                    target.ExcludedMethodOfPayments.Add(item.ToDto());
                }
            }
            return target;
        }
    }
}
