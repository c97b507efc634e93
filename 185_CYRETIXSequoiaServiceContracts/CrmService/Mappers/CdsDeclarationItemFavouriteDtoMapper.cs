using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    public static class CdsDeclarationItemFavouriteDtoMapper
    {
        public static ICdsDeclarationItemFavourite ToDomain(this CdsDeclarationItemFavouriteDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider
                .CreateSequoiaEntity<ICdsDeclarationItemFavourite>(dto.CdsDeclarationItemFavouriteId);

            // InjectFrom copies only properties whose names and types match, so the differently
            // typed account identifier has to be mapped separately below.
            domain.InjectFrom(dto);

            domain.AccountIdentifier = dto.AccountIdentifier.ToDomain(domainEntitiesProvider);

            return domain;
        }

        public static CdsDeclarationItemFavouriteDto ToDto(this ICdsDeclarationItemFavourite domain)
        {
            // Every field is listed here explicitly, so a property added later to the entity or
            // the DTO is not carried across until it is added to this initializer. A null account
            // identifier becomes null through ?. instead of throwing.
            var dto = new CdsDeclarationItemFavouriteDto()
            {
                AccountIdentifier = domain.AccountIdentifier?.ToDto(),
                CdsDeclarationItemFavouriteId = domain.Id,
                CommodityAdditionalCodes = domain.CommodityAdditionalCodes,
                CommodityCode = domain.CommodityCode,
                CountryOfPreferentialOrigin = domain.CountryOfPreferentialOrigin,
                DestinationCountry = domain.DestinationCountry,
                DispatchCountry = domain.DispatchCountry,
                GoodsDescription = domain.GoodsDescription,
                IsExport = domain.IsExport,
                IsImport = domain.IsImport,
                OriginCountry = domain.OriginCountry,
                Preference = domain.Preference,
                ProcedureAdditionalCodes = domain.ProcedureAdditionalCodes,
                ProcedureCode = domain.ProcedureCode
            };

            return dto;
        }
    }
}
