/*
 * Builds a stock record item DTO around a single stock event, for returning one event together
 * with its item. Event properties are copied by convention, then the primary key, the lookups, the
 * owner and the creator's user name are set by hand. The stock item the event belongs to is loaded
 * from the data provider and mapped by StockRecordItemDataMapper. Its event list is then replaced
 * by a list holding only this event.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal class StockRecordEventMapper
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ICustomsWarehousingDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUserServiceClient m_UserService;

        public StockRecordEventMapper(ISequoiaEntityLookupService lookupService, ISequoiaEntityLookupServerService lookupServerService, IServiceClientFactory serviceClientFactory, ICustomsWarehousingDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_LookupServerService = lookupServerService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The user service client is obtained once, at construction, and is reused for every
            // user name lookup.
            m_UserService = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        internal StockRecordItemDto MapStockRecordEvent(IStockEventData stockEventData)
        {
            var stockRecordEventDto = new StockRecordEventDto();
            // InjectFrom copies properties whose names and types match; the members set below are
            // the ones it does not fill.
            stockRecordEventDto.InjectFrom(stockEventData);

            //also inject the primary key
            stockRecordEventDto.StockRecordEventId = stockEventData.StockEventId;

            //inject any required lookups manually
            stockRecordEventDto.StockRecordEventTypeLookup =
                GetLookupDto<IStockRecordEventTypeLookup, StockRecordEventTypeLookupDto>(stockEventData.StockEventTypeId);
            // Currency is optional on an event, so the currency lookup runs only when an id is
            // present and otherwise stays unset.
            if (stockEventData.CurrencyId.HasValue)
            {
                stockRecordEventDto.Currency =
                    GetLookupDto<ICurrencyLookup, CurrencyLookupDto>(stockEventData.CurrencyId.Value);
            }
            // The owner party is converted with the lookup server service rather than the
            // client-side lookup service.
            stockRecordEventDto.Owner = stockEventData.Owner.ToDto(m_LookupServerService);
            //Look up which user used to log on and inject their name
            stockRecordEventDto.CreatedBy = GetUser(stockEventData.CreatedBy);

            //generate a stock record item for mapping the same information as events (this will, of course, only have 1 event
            var stockRecordItemData = m_DataProvider.GetStockItemById(stockEventData.StockItemId);
            // A new item mapper is created on each call with this mapper's dependencies, and it
            // builds the item DTO from the data provider record.
            var mapper = new StockRecordItemDataMapper(m_LookupServerService, m_LookupService, m_DataProvider, m_ServiceClientFactory, m_DomainEntitiesProvider);
            var stockRecordItemDto = mapper.MapToStockRecordItemDto(stockRecordItemData);
            // Any events the item mapper attached are replaced, so the result always carries
            // exactly this one event.
            stockRecordItemDto.StockEvents = new List<StockRecordEventDto> { stockRecordEventDto };
            return stockRecordItemDto;
        }

        /// <summary>
        /// Get the user name from the user id.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        private string GetUser(Guid userId)
        {
            // An unknown user gives a null CreatedBy rather than an exception.
            var userDetails = m_UserService.GetUserInformationById(userId);
            if (userDetails == null)
            {
                return null;
            }
            return userDetails.UserName;
        }

        private TReturnType GetLookupDto<T, TReturnType>(Guid entityIdentifier) where T : class, ISequoiaEntity
        {
            // The lookup is queried with a filter string on the Id column, for example "[Id] =
            // '<guid>'".
            var lookupEntity = m_LookupService.GetSingleLookup<T>("[Id] = '{0}'", entityIdentifier);
            if (lookupEntity != null)
            {
                return (TReturnType)DomainToDtoConverter.GetDtoFromDomain(lookupEntity);
            }
            // When no lookup matches, the result is the default value, which is null for the DTO
            // class types used here.
            return default(TReturnType);
        }
    }
}
