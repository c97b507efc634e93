/*
 * Handles charge-code and exchange-rate requests, plus a query for sales items that can be
 * transferred. Request DTOs are turned into domain entities through m_DomainEntitiesProvider.
 * Writes go to ChargeCodeImpl or ExchangeRateImpl, and reads go straight to
 * m_JobCostingDataProvider. Results are mapped back to DTOs with m_LookupService. After each add
 * or update, the lookup cache for the matching lookup interface is cleared so that later lookups
 * reload the changed data, and a charge-code update also publishes a pub/sub event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.ChargeCodeImplementation;
using CYRETIX.Sequoia.JobCostingService.ExchangeRateImplementation;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;

#pragma warning disable 1591

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        /// <summary>
        /// One logger is shared by all instances and is named after the declaring type found by
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Passes the request's optional date bounds to the data provider unchanged, together with
        /// fixed lists of exchange-rate type and purchase-accrual status identifiers.
        /// </summary>
        private IList<ISalesItemForTransferData> GetSalesItemsForTransferData(GetAvailableItemsForTransferRequest request)
        {
            // The message suffix depends on which bounds are set: both give " between {from} and
            // {to}", only DateFrom gives " dated from {from}", only DateTo gives " up to {to}",
            // and neither leaves the plain message.
            Logger.Debug(x =>
                x.Message("Retrieving Sales available for transfer{0}",
                request.DateFrom.HasValue || request.DateTo.HasValue
                ? request.DateFrom.HasValue && request.DateTo.HasValue
                    ? string.Format(" between {0:d} and {1:d}", request.DateFrom.Value, request.DateTo.Value)
                    : request.DateFrom.HasValue
                        ? string.Format(" dated from {0:d}", request.DateFrom.Value)
                        : string.Format(" up to {0:d}", request.DateTo.Value)
                : string.Empty));

            // These fixed identifiers are passed to GetSalesItemsForTransfer as the exchange-rate
            // type filter.
            var exchangeRateTypes = new List<Guid>
                {
                    new Guid("DD7FAA14-E435-4B87-9851-D3554BF29D37"),
                    new Guid("691C7EE4-6356-447F-84DD-2AFBC2E6BEAB"),
                    new Guid("42FFA41C-4EB6-4273-9C91-6AB800F8064D"),
                    new Guid("42FFA41C-4EB6-4273-9C91-6AB800F8064D")
                };
            // The single purchase-accrual status identifier passed to the same query.
            var purchaseAccrualStatus = new List<Guid> { new Guid("8862EC83-4A1E-43E7-92F3-88B98E59DA9E") };

            return m_JobCostingDataProvider.GetSalesItemsForTransfer(request.DateFrom, request.DateTo, exchangeRateTypes, purchaseAccrualStatus);
        }

        /// <summary>
        /// These one-line helpers wrap the conversion extension methods so they can be used as
        /// method groups; the domain converters use m_DomainEntitiesProvider and the DTO converters
        /// use m_LookupService.
        /// </summary>
        IVatCode ToVatCode(IJobCostingVatCodeData x)
        {
            return x.ToDomain(m_DomainEntitiesProvider);
        }
        IEntityIdentifier ToEntityIdentifier(EntityIdentifierDto x)
        {
            return x.ToDomain(m_DomainEntitiesProvider);
        }
        IPurchaseInvoiceStatusLookup ToPurchaseInvoiceStatusLookup(Service.Contracts.LookupService.Dto.PurchaseInvoiceStatusLookupDto x)
        {
            return x.ToDomain(m_DomainEntitiesProvider);
        }
        PurchaseInvoiceDto ToPurchaseInvoiceDto(IPurchaseInvoiceData x)
        {
            return x.ToDto(m_LookupService);
        }
        PurchaseInvoiceAccrualDto ToPurchaseInvoiceAccrualDto(IPurchaseInvoiceAccrualData x)
        {
            return x.ToDto(m_LookupService);
        }
        IEntityIdentifier ToEntityIdentifierSecond(EntityIdentifierDto x)
        {
            return x.ToDomain(m_DomainEntitiesProvider);
        }
        IEntityIdentifier ToEntityIdentifierThird(EntityIdentifierDto x)
        {
            return x.ToDomain(m_DomainEntitiesProvider);
        }
        PurchaseInvoiceDto ToPurchaseInvoiceDtoSecond(IPurchaseInvoiceData x)
        {
            return x.ToDto(m_LookupService);
        }
        /// <summary>
        /// Builds an identifier typed as IJobHeader from a bare Guid.
        /// </summary>
        IEntityIdentifier MakeJobHeaderIdentifier(Guid parent)
        {
            return m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(parent);
        }

        /// <summary>
        /// ChargeCodeImpl does the add with the domain-entity provider, the data provider and the
        /// configuration client, and this method only converts values in and out.
        /// </summary>
        public AddChargeCodeResponse AddChargeCode(AddChargeCodeRequest request)
        {
            IChargeCode chargeCode = request.ChargeCode.ToDomain(m_DomainEntitiesProvider);
            ChargeCodeImpl chargeCodeImpl = new ChargeCodeImpl(m_DomainEntitiesProvider, m_JobCostingDataProvider, JobCostingConfigurationServiceClient);

            // Now we have a private domain entity that can do everything on its own
            var returnedData = chargeCodeImpl.AddChargeCode(chargeCode);

            // Finally, we package all the updated information into our response
            var response = new AddChargeCodeResponse();
            // If the add returns null, the response goes back with ChargeCode left unset rather
            // than failing.
            if (null != returnedData)
            {
                response.ChargeCode = returnedData.ToDto(m_LookupService);
            }

            // The cache is cleared after the add whether or not data came back, so cached
            // charge-code lookups cannot keep serving the old list.
            InvalidateLookupCache(typeof(IJobCostingChargeCodeLookup));
            return response;
        }

        /// <summary>
        /// Reads one charge code by the EntityId of the request's identifier, with no domain
        /// conversion of the identifier.
        /// </summary>
        public GetChargeCodeResponse GetChargeCode(GetChargeCodeRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to Get ChargeCode with ID: [{0}]", request.ChargeCodeIdentifier.EntityId));

            var chargeCode = m_JobCostingDataProvider.GetChargeCode(request.ChargeCodeIdentifier.EntityId);

            // A charge code that is not found gives an empty response rather than an error.
            if (null == chargeCode)
            {
                return new GetChargeCodeResponse();
            }

            return new GetChargeCodeResponse { ChargeCode = chargeCode.ToDto(m_LookupService) };
        }

        /// <summary>
        /// Returns every charge code the data provider gives back, each mapped to a DTO.
        /// </summary>
        public GetChargeCodesResponse GetChargeCodes(GetChargeCodesRequest request)
        {
            Logger.Debug("Received a request to Get ChargeCodes, calling DataProvider to get charge codes");

            var chargeCodes = m_JobCostingDataProvider.GetChargeCodes();
            // A null result from the provider gives a response whose ChargeCodes is left unset.
            if (null == chargeCodes)
            {
                return new GetChargeCodesResponse();
            }
            
            return new GetChargeCodesResponse { ChargeCodes = chargeCodes.Select(x => x.ToDto(m_LookupService)).ToList() };
        }

        /// <summary>
        /// The update runs through ChargeCodeImpl, and the response carries no data.
        /// </summary>
        public UpdateChargeCodeResponse UpdateChargeCode(UpdateChargeCodeRequest request)
        {
            IChargeCode chargeCode = request.ChargeCode.ToDomain(m_DomainEntitiesProvider);
            ChargeCodeImpl chargeCodeImpl = new ChargeCodeImpl(m_DomainEntitiesProvider, m_JobCostingDataProvider, JobCostingConfigurationServiceClient);

            chargeCodeImpl.UpdateChargeCode(chargeCode);

            var response = new UpdateChargeCodeResponse();

            // The cache is cleared before the event is published, so listeners that react to the
            // event and query lookups should not see the old cached charge codes.
            InvalidateLookupCache(typeof(IJobCostingChargeCodeLookup));

            // PUBLISH EVENT
            var _chargeCodeIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(chargeCode);
            // The event identifier comes from the domain entity built from the request, not from
            // anything read back after the update.
            var _entityIdentifierDto = _chargeCodeIdentifier.ToDto();
            PublishPubSubEvents(_entityIdentifierDto, "chargeCodeUpdatedEvent");

            return response;
        }

        /// <summary>
        /// Same pattern as GetChargeCodes: a null provider result gives a response with
        /// ExchangeRates unset.
        /// </summary>
        public GetExchangeRatesResponse GetExchangeRates(GetExchangeRatesRequest request)
        {
            Logger.Debug("Received a request to GetExchangeRates, calling DataProvider to get exchange rates");

            var exchangeRates = m_JobCostingDataProvider.GetExchangeRates();
            if (null == exchangeRates)
            {
                return new GetExchangeRatesResponse();
            }

            return new GetExchangeRatesResponse { ExchangeRates = exchangeRates.Select(x => x.ToDto(m_LookupService)).ToList() };
        }

        /// <summary>
        /// Unlike GetChargeCode, the request identifier is first converted to a domain identifier,
        /// and its Id is used for the lookup.
        /// </summary>
        public GetExchangeRateResponse GetExchangeRate(GetExchangeRateRequest request)
        {
            var domainEntityIdentifier = request.ExchangeRateIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Processing request to retrieve Exchange rate with ID: [{0}]", domainEntityIdentifier.Id)));

            var exchangeRate = m_JobCostingDataProvider.GetExchangeRate(domainEntityIdentifier.Id);

            // No null check is made here; the provider result is mapped directly into the
            // response.
            return new GetExchangeRateResponse { ExchangeRate = exchangeRate.ToDto(m_LookupService) };
        }
        
        /// <summary>
        /// ExchangeRateImpl needs only the data provider, unlike ChargeCodeImpl.
        /// </summary>
        public UpdateExchangeRateResponse UpdateExchangeRate(UpdateExchangeRateRequest request)
        {
            IExchangeRate exchangeRate = request.ExchangeRate.ToDomain(m_DomainEntitiesProvider);

            ExchangeRateImpl exchangeRateImpl = new ExchangeRateImpl(m_JobCostingDataProvider);

            exchangeRateImpl.UpdateExchangeRate(exchangeRate);
 
            var response = new UpdateExchangeRateResponse();

            // Clears cached exchange-rate lookups after the update; no event is published for
            // exchange rates.
            InvalidateLookupCache(typeof(IExchangeRateLookup));

            return response;
        }

        /// <summary>
        /// Mirrors AddChargeCode, using ExchangeRateImpl and the exchange-rate lookup cache.
        /// </summary>
        public AddExchangeRateResponse AddExchangeRate(AddExchangeRateRequest request)
        {
            IExchangeRate exchangeRate = request.ExchangeRate.ToDomain(m_DomainEntitiesProvider);
            ExchangeRateImpl exchangeRateImpl = new ExchangeRateImpl(m_JobCostingDataProvider);

            // Now we have a private domain entity that can do everything on its own
            var returnedData = exchangeRateImpl.AddExchangeRate(exchangeRate);

            // Finally, we package all the updated information into our response
            var response = new AddExchangeRateResponse();
            // A null result from the add leaves ExchangeRate unset in the response.
            if (null != returnedData)
            {
                response.ExchangeRate = returnedData.ToDto(m_LookupService);
            }

            // Clears the cache even when the add returned nothing, as AddChargeCode does.
            InvalidateLookupCache(typeof(IExchangeRateLookup));
            return response;
        }
    }
}
