using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsCrmDeclarationDefaultDtoMapper
    {
        public static ICdsCrmDeclarationDefault ToDomain(this CdsCrmDeclarationDefaultDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var target = domainEntitiesProvider.CreateSequoiaEntity<ICdsCrmDeclarationDefault>(dto.CdsCrmDeclarationDefaultId);
            // Runs before the nested assignments, so each explicit mapping below replaces whatever
            // the injection left in that property.
            target.InjectFrom(dto);

            // Each check skips a null nested DTO, so a missing country, for example, leaves
            // Country as it was instead of calling its mapper with null.
            if (dto.Account != null)
                target.Account = dto.Account.ToDomain(domainEntitiesProvider);

            if (dto.Country != null)
                target.Country = dto.Country.ToDomain(domainEntitiesProvider);

            if (dto.Representation != null)
                target.Representation = dto.Representation.ToDomain(domainEntitiesProvider);

            if (dto.NonInventoryLinkedDeclarationType != null)
                target.NonInventoryLinkedDeclarationType = dto.NonInventoryLinkedDeclarationType.ToDomain(domainEntitiesProvider);

            if (dto.InventoryLinkedOceanDeclarationType != null)
                target.InventoryLinkedOceanDeclarationType = dto.InventoryLinkedOceanDeclarationType.ToDomain(domainEntitiesProvider);

            if (dto.PackageType != null)
                target.PackageType = dto.PackageType.ToDomain(domainEntitiesProvider);

            return target;
        }

        public static CdsCrmDeclarationDefaultDto ToDto(this ICdsCrmDeclarationDefault domain)
        {
            var target = new CdsCrmDeclarationDefaultDto();
            target.InjectFrom(domain);

            // Injection maps the internal Id of the entities, this is not the required setInternal.CdsCrmDeclarationDefault.Id - map manually. 
            target.CdsCrmDeclarationDefaultId = domain.Id;

            // The same null guard works in reverse: a domain entity without a package type, say,
            // yields a DTO whose PackageType is left as the new DTO had it.
            if (domain.Account != null)
                target.Account = domain.Account.ToDto();

            if (domain.Country != null)
                target.Country = domain.Country.ToDto();

            if (domain.Representation != null)
                target.Representation = domain.Representation.ToDto();

            if (domain.NonInventoryLinkedDeclarationType != null)
                target.NonInventoryLinkedDeclarationType = domain.NonInventoryLinkedDeclarationType.ToDto();

            if (domain.InventoryLinkedOceanDeclarationType != null)
                target.InventoryLinkedOceanDeclarationType = domain.InventoryLinkedOceanDeclarationType.ToDto();

            if (domain.PackageType != null)
                target.PackageType = domain.PackageType.ToDto();

            return target;
        }
    }
}
