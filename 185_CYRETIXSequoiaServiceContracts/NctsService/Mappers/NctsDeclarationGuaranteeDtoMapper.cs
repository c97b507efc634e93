/*
 * Converts a declaration guarantee between its DTO and its domain entity. The DTO side uses
 * NctsDeclarationGuaranteeId as the key and the entity side uses Id. Each direction copies flat
 * properties by name first, then converts the guarantee type reference and each
 * ValidityLimitationNonEc entry through their own overloads.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using System.ServiceModel;
    using Omu.ValueInjecter;


    public static class NctsDeclarationGuaranteeDtoMapper
    {
        public static INctsDeclarationGuarantee ToDomain(this NctsDeclarationGuaranteeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var resultDto = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationGuarantee>(dto.NctsDeclarationGuaranteeId);
            resultDto.InjectFrom(dto);

            if (dto.GuaranteeType != null)
            {
                resultDto.GuaranteeType = dto.GuaranteeType.ToDomain(domainEntitiesProvider);
            }
            // A null list means nothing to add. Entries are appended to the collection the created
            // entity already holds, so a two-entry list adds exactly two converted entries.
            if (dto.ValidityLimitationNonEc != null)
            {
                foreach(var entityCollection in dto.ValidityLimitationNonEc)
                {
                    resultDto.ValidityLimitationNonEc.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            return resultDto;
        }

        public static NctsDeclarationGuaranteeDto ToDto(this INctsDeclarationGuarantee domain)
        {
            var dto = new NctsDeclarationGuaranteeDto();
            dto.InjectFrom(domain);
            dto.NctsDeclarationGuaranteeId = domain.Id;
            if (domain.GuaranteeType != null)
            {
                dto.GuaranteeType = domain.GuaranteeType.ToDto();
            }
            // There is no Any check here, unlike the declaration mapper. An empty collection
            // simply runs the loop zero times, with the same result.
            if (domain.ValidityLimitationNonEc != null)
            {
                foreach(var domainCollection in domain.ValidityLimitationNonEc)
                {
                    dto.ValidityLimitationNonEc.Add(domainCollection.ToDto());
                }
            }
            return dto;
        }
    }
}
