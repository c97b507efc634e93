//-----------------------------------------------------------------------
// <summary>
//   Implements ICustomsWarehousingService
// </summary>
//-----------------------------------------------------------------------

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl;
    using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

    /// <summary>
    /// Customs Warehousing Service
    /// </summary>
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        // GetStockRecordItem: built from CustomsWarehousingService.StockItems.cs

        public GenerateRemovalDeclarationsResponse GenerateRemovalDeclarations(GenerateRemovalDeclarationsRequest request)
        {
            // GenerateRemovalDeclarations builds a new RemovalDeclarationGenerationImpl on each
            // call from the shared data provider and stock removal processor, so nothing carries
            // over between requests.
            Logger.Debug(x => x.Message("Processing request to generate removal declarations"));

            var impl = new RemovalDeclarationGenerationImpl(
                m_CustomsWarehousingDataProvider,
                this.m_StockRemovalProcessor);

            // The credential is read from the current WCF OperationContext, so this must run
            // inside a service operation, where OperationContext.Current is set. The integer that
            // comes back is passed straight into StockRemovalsProcessed.
            var removalsProcessed = impl.GetNumberOfRemovalDeclarationsToGenerate(request.RemovalMetaDataList, GetCredentialFromOperationContext(OperationContext.Current));
            return new GenerateRemovalDeclarationsResponse
                       {
                           StockRemovalsProcessed = removalsProcessed
                       };
        }

        // CreateStockAdjustment: built from CustomsWarehousingService.StockItems.cs

        // GetStockEvent: built from CustomsWarehousingService.StockItems.cs

        [OperationBehavior(TransactionScopeRequired = true)]
        public FindStockRemovalsResponse FindStockRemovals(FindStockRemovalsRequest request)
        {
            // TransactionScopeRequired makes WCF run this method inside a transaction scope, so
            // the provider query below takes part in that ambient transaction.
            Logger.Info(x => x.Message("Received request to get stock removals - using key [{0}]", request.Key));

            // The query DTO is converted to its domain form before the lookup. request.Key goes to
            // the provider unchanged and is the same value logged above.
            var needle = m_CustomsWarehousingDataProvider.FindStockRemovals(request.Query.ToDomain(), request.Key);

            // FindResults starts as an empty list, so a query with no matches returns an empty
            // list rather than a null one.
            var response = new FindStockRemovalsResponse
                               {
                                   FindResults = new List<StockRemovalFindDto>()
                               };
            // Each provider result is mapped to a StockRemovalFindDto in the order the provider
            // returned it, with no filtering or sorting here.
            foreach (var findData in needle)
            {
                response.FindResults.Add(findData.ToDto());
            }

            Logger.Info(x => x.Message("Returning [{0}] matching stock records", response.FindResults.Count));

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public ResetRemovalStateResponse ResetRemovalState(ResetRemovalStateRequest request)
        {
            // ResetRemovalState also runs under a required transaction scope, so the reset done by
            // the impl below commits or rolls back with the operation.
            Logger.Debug(x => x.Message("Recieved request to reset removal state for [{0}]", request.RemovalIdentity.EntityId));

            // The impl gets the data provider, the domain entities provider and the lookup server
            // service. Both the reset and the removal object returned come entirely from it.
            var impl = new ResetRemovalStateImpl(m_CustomsWarehousingDataProvider, m_DomainEntitiesProvider, m_LookupServerService);

            var response =  new ResetRemovalStateResponse
                       {
                           StockRemoval = impl.ResetRemovalState(request.RemovalIdentity)
                       };

            // StockRemoval in the response may be null. The log records only whether it is null,
            // not its contents.
            Logger.Debug(x => x.Message("Returning response; stock removal object is {0}", response.StockRemoval == null ? "null" : "not null"));

            return response;
        }

        // DeleteRemoval: built from CustomsWarehousingService.StockItems.cs

        // GetStockRemoval: built from CustomsWarehousingService.StockItems.cs

        // UpdateStockRemoval: built from CustomsWarehousingService.RemovalsAndReports.cs
    }
}
