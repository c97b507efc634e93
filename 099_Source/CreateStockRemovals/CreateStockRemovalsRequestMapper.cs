/*
 * Converts an incoming stock-removals request from the service contract into the domain
 * ICreateRemovals shape. MapRemovalsRequest first copies the properties that match by name and
 * type with ValueInjecter. It then replaces the customer and lookup members by converting each one
 * through the supplied domain entities provider. Finally it maps every item of the removal list
 * through MapRemovalRequest. The two private classes are plain property bags that implement the
 * domain interfaces, so the mapped result can be handed on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;


namespace CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using Omu.ValueInjecter;

    /// <summary>
    /// Responsible for converting the WCF service contract data object to the internal domain equivalent
    /// </summary>
    internal class CreateStockRemovalsRequestMapper
    {
        /// <summary>
        /// One logger is shared by all instances; in the static initializer the declaring type
        /// resolves to this class, so log entries carry its name.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        // Of service contract data object "CreateStockRemovalsRequest" to ICreateRemovals
        internal ICreateRemovals MapRemovalsRequest(CreateStockRemovalsRequest request, IDomainEntitiesProvider domainEntitiesProvider)
        {
            Logger.Debug((x => x.Message("Mapping request object to ICreateRemovals object")));

            var createRemovalsRequest = new CreateRemovalsRequest();

            // Inject properties that are common to each object
            createRemovalsRequest.InjectFrom(request);

            // Map identifier objects
            createRemovalsRequest.Customer = request.Customer == null ? (IEntityIdentifier)null : request.Customer.ToDomain(domainEntitiesProvider);
            createRemovalsRequest.DestinationCountry = request.DestinationCountry == null ? (ICountryLookup)null : request.DestinationCountry.ToDomain(domainEntitiesProvider);
            createRemovalsRequest.WarehouseValueCurrency = request.WarehouseValueCurrency == null ? (ICurrencyLookup)null : request.WarehouseValueCurrency.ToDomain(domainEntitiesProvider);
            // Every removal DTO becomes its own CreateRemoval, in the input order; a null
            // RemovalsToCreate makes Select throw, so the list must be present even when empty.
            createRemovalsRequest.RemovalsToCreate = request.RemovalsToCreate.Select(MapRemovalRequest).ToList();

            return createRemovalsRequest;
        }

        /// <summary>
        /// Maps the individual stockitems together with the quantity to be removed and converts them into the related
        /// domain object.
        /// </summary>
        /// <param name="createRemovalDto"></param>
        /// <returns></returns>
        private ICreateRemoval MapRemovalRequest(CreateRemovalDto createRemovalDto)
        {
            // The target only has StockItemNumber and QuantityToRemove, so the injection copies at
            // most those two values, and only where the DTO has properties with the same names and
            // types.
            ICreateRemoval createRemovalRequest = new CreateRemoval();

            // Inject properties that are common to each object
            createRemovalRequest.InjectFrom(createRemovalDto);

            return createRemovalRequest;
        }


        #region Mapping stuff.
        /// <summary>
        /// The string, date and value members here are filled only by the name-based injection, so
        /// they stay at their defaults when the contract property differs in name or type.
        /// </summary>
        private class CreateRemovalsRequest : ICreateRemovals
        {
            public IEntityIdentifier Customer { get; set; }
            public ICountryLookup DestinationCountry { get; set; }
            public string RemovalCpcCode { get; set; }
            public System.DateTime RemovalDate { get; set; }
            public string RemovalReference { get; set; }
            public ICurrencyLookup WarehouseValueCurrency { get; set; }
            public decimal? WarehouseValue { get; set; }
            public string Epu { get; set; }
            public string EntryNumber { get; set; }
            public System.DateTime? EntryDate { get; set; }
            public string MovementReferenceNumber { get; set; }
            public IList<ICreateRemoval> RemovalsToCreate { get; set; }
        }

        private class CreateRemoval : ICreateRemoval
        {
            public int StockItemNumber { get; set; }
            public decimal QuantityToRemove { get; set; }
        }
        #endregion
    }
}
