/*
 * Converts a stock party between its transfer object and its domain entity in both directions;
 * name-matched injection copies the flat fields and the country is converted by an explicit nested
 * call.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockPartyDtoMapper
    {
        public static IStockParty ToDomain(this StockPartyDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var stockParty = domainEntitiesProvider.CreateSequoiaEntity<IStockParty>(dto.StockPartyId);
            stockParty.InjectFrom(dto);
            // The key travels as StockPartyId, which name matching cannot put into Id, so it is
            // copied by hand; StockPartyId 7 gives an entity whose Id is 7.
            stockParty.Id = dto.StockPartyId;
            
            // A null country is skipped, which leaves the entity's Country as creation and
            // injection left it.
            if (dto.Country != null)
                stockParty.Country = dto.Country.ToDomain(domainEntitiesProvider);

            return stockParty;
        }

        public static StockPartyDto ToDto(this IStockParty domain)
        {
            var stockPartyDto = new StockPartyDto();

            stockPartyDto.InjectFrom(domain);
            stockPartyDto.StockPartyId = domain.Id;
            if (domain.Country != null)
                stockPartyDto.Country = domain.Country.ToDto();

            return stockPartyDto;
        }
    }
}
