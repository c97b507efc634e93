/*
 * Reverses a job-costing transfer batch. It loads the batch by id and rejects a batch that is
 * missing or already carries the reversed status GUID. It then unlinks the batch's actual costs
 * and sales, reached through the batch's purchase and sales invoices, by giving each a fixed
 * status GUID and a null TransferBatchId and writing them back with one update call per kind.
 * Last, the batch is saved with the reversed status and modifier details, and a history row naming
 * the reversing user is stored and appended to the returned batch. The data provider and client
 * factory are injected, and the user service client is created on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

namespace CYRETIX.Sequoia.JobCostingService.BatchTransfer
{
    /// <summary>
    /// An instance caches its user service client, so repeated reversals through the same instance
    /// reuse one client.
    /// </summary>
    public class ReverseBatchTransfer
    {
        /// <summary>
        /// The logger is shared by all instances and keyed to this class's type, which is found
        /// through reflection on the current method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        private IUserServiceClient m_UserServiceClient;
        private IUserServiceClient UserServiceClient
        {
            // The first read asks the factory for a client and stores it in m_UserServiceClient,
            // and later reads return that stored client.
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        public ReverseBatchTransfer(IJobCostingDataProvider jobCostingDataProvider, IServiceClientFactory serviceClientFactory)
        {
            m_JobCostingDataProvider = jobCostingDataProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Both rejection cases throw a FaultException carrying a TransferBatchValidationFault with
        /// one message, so callers get a typed WCF fault. Otherwise the saved batch is returned
        /// with its new history entry.
        /// </summary>
        public ITransferBatchData ReverseBatch(IEntityIdentifier transferBatchIdentifier, ICredential credential)
        {
            Logger.Debug(x => x.Message(@"Request received to reverse TransferBatch for ID: [{0}]", transferBatchIdentifier.Id));

            var existingTransferBatch = m_JobCostingDataProvider.GetTransferBatchById(transferBatchIdentifier.Id);

            if (existingTransferBatch == null)
            {
                throw new FaultException<TransferBatchValidationFault>(new TransferBatchValidationFault
                                                                           {
                                                                               ValidationErrors = new List<string>
                                                                                                      {
                                                                                                          "The transfer batch record does not exist."
                                                                                                      }
                                                                           });
            }
            
            // UpdateBatchData writes this same GUID, so this check stops a batch from being
            // reversed twice.
            if (existingTransferBatch.TransferBatchStatusId == new Guid("289FAEF0-B08C-4E34-8832-EDD8D93AAB50"))
            {
                throw new FaultException<TransferBatchValidationFault>(new TransferBatchValidationFault
                {
                    ValidationErrors = new List<string>
                                                                                                      {
                                                                                                          "The transfer batch record has already been reversed."
                                                                                                      }
                });
             }

            return TransferBatchData(transferBatchIdentifier, credential, existingTransferBatch);
        }

        /// <summary>
        /// Costs are reverted first, then sales, then the batch record. The timestamp is taken
        /// before any of these updates and becomes the history row's BatchTimeStamp.
        /// </summary>
        private ITransferBatchData TransferBatchData(IEntityIdentifier transferBatchIdentifier, ICredential credential, ITransferBatchData existingTransferBatch)
        {
            var timestamp = DateTime.Now;

            UpdateCostData(transferBatchIdentifier);
            UpdateSalesData(transferBatchIdentifier);

            return UpdateBatchData(credential, existingTransferBatch, timestamp);
        }

        private ITransferBatchData UpdateBatchData(ICredential credential, ITransferBatchData existingTransferBatch, DateTime timestamp)
        {
            Logger.Debug(x => x.Message("About to save Transfer Batch to database"));

            // By the time of this lookup, costs and sales have already been updated, so a failure
            // here leaves them unlinked while the batch row keeps its old status.
            var userInformation = UserServiceClient.GetUserInformationById(credential.UserId);

            var transferBatchHistoryData = new TransferBatchHistoryData
                                                {
                                                    BatchTimeStamp = timestamp,
                                                    TransferBatchHistoryId = GuidComb.NewComb(),
                                                    TransferBatchId = existingTransferBatch.TransferBatchId,
                                                    TransferInformation = String.Format("{0:dd/MM/yyyy HH:mm:ss} - Batch Reversed by {1}", DateTime.Now, userInformation.FullName)
                                                };

            existingTransferBatch.ModifiedOn = DateTime.Now;
            existingTransferBatch.ModifiedBy = credential.UserId;
            // The status GUID matches the one ReverseBatch rejects, so the batch cannot be
            // reversed again.
            existingTransferBatch.TransferBatchStatusId = new Guid("289FAEF0-B08C-4E34-8832-EDD8D93AAB50");

            // The batch is saved before the history row is written. The history entry is then
            // added in memory to the saved result, so the caller sees it without reloading.
            var result = m_JobCostingDataProvider.SaveTransferBatch(existingTransferBatch, credential.UserId);

            m_JobCostingDataProvider.AddJobCostingBatchTransferHistoryData(transferBatchHistoryData);

            result.TransferBatchHistory.Add(transferBatchHistoryData);

            return result;
        }

        /// <summary>
        /// A null or empty invoice result does nothing. Invoices whose ChargeLines is null add no
        /// sales. Distinct uses ISaleData's default equality, so if two charge lines return the
        /// same sale instance, that sale is updated once.
        /// </summary>
        private void UpdateSalesData(IEntityIdentifier transferBatchIdentifier)
        {
            var salesInvoices = m_JobCostingDataProvider.GetSalesInvoicesWithSalesByTransferId(transferBatchIdentifier);

            if (salesInvoices != null && salesInvoices.Any())
            {
                var salesToUpdate =
                    salesInvoices.SelectMany(x => x.ChargeLines != null ? x.ChargeLines.Select(y => y.SaleData) : Enumerable.Empty<ISaleData>()).Distinct().ToList();

                foreach (var saleData in salesToUpdate)
                {
                    saleData.SaleStatusId = new Guid("8862EC83-4A1E-43E7-92F3-88B98E59DA9E");
                    // Clearing TransferBatchId unlinks the sale from the batch being reversed.
                    saleData.TransferBatchId = null;
                }

                // The list can be empty when every invoice had null or empty charge lines, and
                // then no update call is made.
                if (salesToUpdate.Any())
                {
                    m_JobCostingDataProvider.UpdateSales(salesToUpdate);
                }
            }
        }

        /// <summary>
        /// Accruals without an ActualCostId map to null and are filtered out, so only accruals that
        /// already have an actual cost are reverted. For example, three distinct accruals, one with
        /// no ActualCostId, yield two cost records in one UpdateActualCosts call.
        /// </summary>
        private void UpdateCostData(IEntityIdentifier transferBatchIdentifier)
        {
            var purchaseInvoices = m_JobCostingDataProvider.GetPurchaseInvoicesWithActualCostsByTransferId(transferBatchIdentifier);

            if (purchaseInvoices != null && purchaseInvoices.Any())
            {
                var costingsToUpdate =
                    purchaseInvoices.SelectMany(x => x.PurchaseInvoiceAccruals).Distinct().Select(
                        CreateAndMapActualCostData).Where(z => z != null).ToList();

                foreach (var actualCostData in costingsToUpdate)
                {
                    // This fixed status GUID replaces the status copied from the accrual, and
                    // clearing TransferBatchId unlinks the cost from the batch.
                    actualCostData.ActualCostStatusId = new Guid("2BAB93CA-618E-4AF4-89E8-B328A0E188B5");
                    actualCostData.TransferBatchId = null;
                }

                if (costingsToUpdate.Any())
                {
                    m_JobCostingDataProvider.UpdateActualCosts(costingsToUpdate);
                }
            }
        }

        /// <summary>
        /// Builds a new ActualCostData from the accrual's Actual* fields instead of loading the
        /// stored cost. Each nullable field is copied only when it has a value, and otherwise the
        /// new object keeps its default. ActualCurrency maps to CurrencyId and ActualVatCodeId maps
        /// to VatCodeId.
        /// </summary>
        private IActualCostData CreateAndMapActualCostData(IPurchaseInvoiceAccrualData purchaseInvoiceAccrualData)
        {
            // A null return marks an accrual with no actual cost, and UpdateCostData's Where
            // clause drops it.
            if (purchaseInvoiceAccrualData.ActualCostId == null)
            {
                return null;
            }

            IActualCostData actualCostData = new ActualCostData {AccrualId = purchaseInvoiceAccrualData.AccrualId};

            if (purchaseInvoiceAccrualData.ActualCostId != null)
            {
                actualCostData.ActualCostId = purchaseInvoiceAccrualData.ActualCostId.Value;
            }

            if (purchaseInvoiceAccrualData.ActualCostStatusId != null)
            {
                actualCostData.ActualCostStatusId = purchaseInvoiceAccrualData.ActualCostStatusId.Value;
            }

            if (purchaseInvoiceAccrualData.PurchaseInvoiceId != null)
            {
                actualCostData.PurchaseInvoiceId = purchaseInvoiceAccrualData.PurchaseInvoiceId.Value;
            }

            if (purchaseInvoiceAccrualData.ActualCurrency != null)
            {
                actualCostData.CurrencyId = purchaseInvoiceAccrualData.ActualCurrency.Value;
            }

            if (purchaseInvoiceAccrualData.ActualVatCodeId != null)
            {
                actualCostData.VatCodeId = purchaseInvoiceAccrualData.ActualVatCodeId.Value;
            }

            if (purchaseInvoiceAccrualData.ActualAmount != null)
            {
                actualCostData.Amount = purchaseInvoiceAccrualData.ActualAmount.Value;
            }

            if (purchaseInvoiceAccrualData.ActualVatAmount != null)
            {
                actualCostData.VatAmount = purchaseInvoiceAccrualData.ActualVatAmount.Value;
            }

            if (purchaseInvoiceAccrualData.ActualGbpAmount != null)
            {
                actualCostData.GbpAmount = purchaseInvoiceAccrualData.ActualGbpAmount.Value;
            }

            return actualCostData;
        }
    }
}
