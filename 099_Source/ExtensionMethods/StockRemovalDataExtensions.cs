/*
 * Converts stock removal records in both directions between the data-provider interface and
 * StockRemovalDto. Each direction starts with a ValueInjecter name-matching copy, then assigns the
 * pairs whose names differ, such as CustomsProcedureCode and CpcCode or RemovalQuantity and
 * Quantity. ToDto expands stored ids into lookup DTOs through the lookup service and into entity
 * identifier DTOs through the domain entities provider. ToData reduces those DTOs back to their
 * ids.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal static class StockRemovalDataExtensions
    {
        /// <summary>
        /// Each optional id is guarded by HasValue, so an absent destination, declaration,
        /// declaration item, item number or currency leaves the matching DTO property at its
        /// default. The removal state is looked up on every call.
        /// </summary>
        [Obsolete("Use StockRemovalMapper ToDomain method instead")]
        internal static StockRemovalDto ToDto(this IStockRemovalData stockRemovalData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupServerService lookupService)
        {
            var stockRemovalDto = new StockRemovalDto();
            // The explicit renames below run after this copy, so they decide the values of the
            // renamed properties.
            stockRemovalDto.InjectFrom(stockRemovalData);
            stockRemovalDto.CpcCode = stockRemovalData.CustomsProcedureCode;
            stockRemovalDto.ExceptionDetail = stockRemovalData.ExceptionMessage;
            stockRemovalDto.DateOfRemoval = stockRemovalData.RemovalDate;
            stockRemovalDto.Quantity = stockRemovalData.RemovalQuantity;
            stockRemovalDto.StockRemovalReference = stockRemovalData.StockReferenceNumber;
            stockRemovalDto.FinalisationTime = stockRemovalData.TimeFinalised;

            if (stockRemovalData.Customer != null)
            {
                stockRemovalDto.Customer = stockRemovalData.Customer.ToDto(lookupService);    
            }

            if (stockRemovalData.DestinationCountryId.HasValue)
            {
                stockRemovalDto.Destination = lookupService.GetCountryById(stockRemovalData.DestinationCountryId.Value).ToDto();
            }

            stockRemovalDto.State = lookupService.GetStockRemovalStateLookupById(stockRemovalData.RemovalState).ToDto();

            if (stockRemovalData.DeclarationId.HasValue)
            {
                // The declaration id is wrapped in an IDeclarationHeader entity so the provider
                // can derive its entity identifier, which is then turned into a DTO; declaration
                // items follow the same two steps.
                IDeclarationHeader declarationHeader = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationHeader>(stockRemovalData.DeclarationId.Value);
                stockRemovalDto.DeclarationIdentifier = domainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declarationHeader).ToDto();
            }

            if (stockRemovalData.DeclarationItemId.HasValue)
            {
                IDeclarationItem declarationItem = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationItem>(stockRemovalData.DeclarationItemId.Value);
                stockRemovalDto.DeclarationItemIdentifier = domainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declarationItem).ToDto();
            }

            if (stockRemovalData.DeclarationItemNumber.HasValue)
            {
                stockRemovalDto.DeclarationItemNumber = stockRemovalData.DeclarationItemNumber.Value;
            }

            if (stockRemovalData.WarehouseValueCurrencyId.HasValue)
            {
                stockRemovalDto.WarehouseValueCurrency = lookupService.GetCurrencyById(stockRemovalData.WarehouseValueCurrencyId.Value).ToDto();
            }

            return stockRemovalDto;
        }


        [Obsolete("Convert StockRemovalDto to a domain object then Use StockRemovalMapper ToDomain instead")]
        internal static IStockRemovalData ToData(this StockRemovalDto dto)
        {
            // A new concrete StockRemovalData is created behind the interface, so the result
            // shares no object with the DTO apart from what InjectFrom copies.
            IStockRemovalData data = new StockRemovalData();
            data.InjectFrom(dto);
            data.CustomsProcedureCode = dto.CpcCode;
            data.ExceptionMessage = dto.ExceptionDetail;
            data.RemovalDate = dto.DateOfRemoval;
            data.RemovalQuantity = dto.Quantity;
            data.StockReferenceNumber = dto.StockRemovalReference;
            data.TimeFinalised = dto.FinalisationTime;

            // Each nested DTO contributes only its Id or EntityId; when a nested DTO is null, the
            // matching data field keeps whatever InjectFrom or the model's default left.
            if (dto.Customer != null)
            {
                data.Customer = dto.Customer.ToData();
            }

            if (dto.Destination != null)
            {
                data.DestinationCountryId = dto.Destination.Id;
            }

            if (dto.State != null)
            {
                data.RemovalState = dto.State.Id;
            }

            if (dto.DeclarationIdentifier != null)
            {
                data.DeclarationId = dto.DeclarationIdentifier.EntityId;
            }

            if (dto.DeclarationItemIdentifier != null)
            {
                data.DeclarationItemId = dto.DeclarationItemIdentifier.EntityId;
            }

            if (dto.DeclarationItemNumber.HasValue)
            {
                data.DeclarationItemNumber = dto.DeclarationItemNumber.Value;
            }

            if (dto.WarehouseValueCurrency != null)
            {
                data.WarehouseValueCurrencyId = dto.WarehouseValueCurrency.Id;
            }

            return data;
        }
    }
}
