/*
 * Converts StockDeclarationHeaderAiStatement records between DTO and domain entity, copying
 * matching properties with ValueInjecter and carrying the identifier between
 * StockDeclarationHeaderAiStatementId and the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockDeclarationHeaderAiStatementDtoMapper
    {
        public static IStockDeclarationHeaderAiStatement ToDomain(this StockDeclarationHeaderAiStatementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IStockDeclarationHeaderAiStatement>(dto.StockDeclarationHeaderAiStatementId);
            entity.InjectFrom(dto);
            return entity;
        }

        public static StockDeclarationHeaderAiStatementDto ToDto(this IStockDeclarationHeaderAiStatement domain)
        {
            // The identifier is set in the initializer, ahead of InjectFrom, so only a domain
            // property with the same name and type could replace it.
            var dto = new StockDeclarationHeaderAiStatementDto
            {
                StockDeclarationHeaderAiStatementId = domain.Id
            };
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
