using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsOfflineImportDeclarationDtoMapper
    {
        public static ICdsOfflineImportDeclaration ToDomain(this CdsOfflineImportDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineImportDeclaration>(dto.CdsOfflineImportDeclarationId);

            result.InjectFrom(dto);
            // The direct cast throws if the converted parent is not an ISequoiaEntity, whereas
            // ToDto uses an as-cast that yields null.
            if (dto.Parent != null)
                result.Parent = (Common.Domain.Entities.ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider);

            // A null trader or site leaves the entity's member as creation and injection left it.
            if (dto.AuthorisedTrader != null)
                result.AuthorisedTrader = dto.AuthorisedTrader.ToDomain(domainEntitiesProvider);
            if (dto.WarehouseSite != null)
                result.WarehouseSite = dto.WarehouseSite.ToDomain(domainEntitiesProvider);
            
            return result;
        }

        public static CdsOfflineImportDeclarationDto ToDto(this ICdsOfflineImportDeclaration domain)
        {
            var result = new CdsOfflineImportDeclarationDto();
            result.InjectFrom(domain);
            result.CdsOfflineImportDeclarationId = domain.Id;
            // A parent that is not an IEntityIdentifier results in a null Parent on the DTO.
            if (domain.Parent != null)
                result.Parent = (domain.Parent as Common.Domain.Events.IEntityIdentifier)?.ToDto();

            if (domain.AuthorisedTrader != null)
                result.AuthorisedTrader = domain.AuthorisedTrader.ToDto();              
            if (domain.WarehouseSite != null)
                result.WarehouseSite = domain.WarehouseSite.ToDto();

            return result;
        }
    }
}
