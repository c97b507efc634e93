/*
 * The cost-item query used to choose items for transfer sits here, along with the
 * GetItemsTransferred operation. The query logs the requested date range and passes the dates,
 * plus two fixed one-element id lists, to the data provider. GetItemsTransferred runs without a
 * transaction scope on the MEDIUM worker pool and under the logging aspect, and it passes the
 * request on to LoadItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using System.ServiceModel;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using DataContracts = CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using ServiceContracts = CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        // GetSalesAvailableToBeAddedToConsolidatedInvoice, GenerateConsolidatedInvoice, GetConsolidatedInvoiceDetail, GetParentsAssociatedToSalesInvoice, GetAvailableItemsForTransfer: empty placeholders; the copies that build are in JobCostingService.ConsolidatedInvoices.cs

        private IList<ICostsItemForTransferData> GetCostsItemsForTransferData(
            DataContracts.GetAvailableItemsForTransferRequest request)
        {
            // The suffix depends on which dates are present. Both dates give " between A and B",
            // only DateFrom gives " dated from A", only DateTo gives " up to B", and neither gives
            // nothing.
            Logger.Debug(
                    x =>
                    x.Message("Retrieving all  Actual Costs available for transfer{0}",
                              request.DateFrom.HasValue && request.DateTo.HasValue
                                  ? string.Format(" between {0:d} and {1:d}", request.DateFrom.Value,
                                                  request.DateTo.Value)
                                  : request.DateFrom.HasValue
                                  ? string.Format(" dated from {0:d}", request.DateFrom.Value)
                                  : request.DateTo.HasValue ? string.Format(" up to {0:d}", request.DateTo.Value) : string.Empty));

            // The two one-element id lists are fixed here. The dates pass through unchanged and
            // may be null.
            return m_JobCostingDataProvider.GetCostsItemsForTransfer(request.DateFrom, request.DateTo, new List<Guid>() { new Guid("660716F5-1BE6-4286-BBA7-5D97D7EFCD5F") }, new List<Guid>() { new Guid("2BAB93CA-618E-4AF4-89E8-B328A0E188B5") });
                
        }

        /// <summary>
        /// TransactionScopeRequired = false means this operation does not run inside a WCF
        /// transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [WorkerThreadPoolOperationBehavior(WorkerThreadPoolNames.MEDIUM)]
        [LoggingService]
        public DataContracts.GetItemsTransferredResponse GetItemsTransferred(DataContracts.GetItemsTransferredRequest request)
        {
           // All of the work is done by LoadItems, and its response is returned as is.
           return LoadItems(request);
        }

    }
}
