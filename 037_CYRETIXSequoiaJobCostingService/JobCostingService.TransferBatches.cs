/*
 * Transfer batch operations live here: sending chosen sales and actual costs to an accounting
 * system, reading back what a batch sent, fetching and reversing a batch, and checking whether a
 * job costing header can be deleted. In TransferSalesToAccountingSystem, a batch is rejected if
 * its stored status is in a fixed blocked set or if ValidateTransferBatch reports errors. After
 * that, one TransactionScope saves the batch, links the sales and costs to it, builds transfer
 * rows, and rolls them up by nominal code. The same scope then either writes an output file
 * through WriteOutTransferFileToDisk or records that no file was made. The read operations map
 * records with a lookup cache per call and give back empty lists in place of null. Reversal and
 * the deletion check are handed to ReverseBatchTransfer and JobCostingHeaderImpl.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.BatchTransfer;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderImplementation;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.JobCostingService.RollUpByNominalCodeImplementation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        /// <summary>
        /// Validation problems come back as FaultException&lt;TransferBatchValidationFault&gt;. Any
        /// other exception is logged and rethrown, and the transaction scope is then disposed
        /// without Complete.
        /// </summary>
        public TransferSalesToAccountingSystemResponse TransferSalesToAccountingSystem(TransferSalesToAccountingSystemRequest request)
        {
            var response = new TransferSalesToAccountingSystemResponse();

            var transferBatch = TransferBatchDtoMapper.ToDomain(request.BatchToTransfer, m_DomainEntitiesProvider);
            IList<Guid> costsToTransfer = request.CostsIdsToTransfer;
            IList<Guid> salesToTransfer = request.SalesIdsToTransfer;

            // The check uses the stored batch, not the status sent in the request. A batch not yet
            // in the database returns null and skips the check.
            var dbBatch = m_JobCostingDataProvider.GetTransferBatchById(transferBatch.Id);
            // Only the single status id in this array blocks a transfer. Any other stored status,
            // or no stored batch, goes on to validation.
            if (dbBatch != null && new[] { new Guid("289FAEF0-B08C-4E34-8832-EDD8D93AAB50") }.Contains(dbBatch.TransferBatchStatusId))
            {
                throw new FaultException<TransferBatchValidationFault>(new TransferBatchValidationFault
                {
                    ValidationErrors = new[] { "The batch cannot be transferred as its current state does not allow it." }.ToList()
                }, new FaultReason("TransferSalesToAccountingSystem failed validation"));
            }

            // ValidateTransferBatch returns a list of messages, and when it is not empty all of
            // them go back in one fault.
            var errors = ValidateTransferBatch(transferBatch);

            if (errors.Any())
            {
                throw new FaultException<TransferBatchValidationFault>(new TransferBatchValidationFault
                {
                    ValidationErrors = errors
                }, new FaultReason("TransferSalesToAccountingSystem failed validation"));
            }

            // This is declared outside the scope so it can still be read after the scope is
            // disposed, when the response is built.
            ITransferBatchData batchUpdated = null;

            // Provider calls that enlist in this ambient transaction are only committed if
            // Complete is reached.
            using (var transactionScope = new System.Transactions.TransactionScope())
            {
                try
                {
                    // When the request has no status, a fixed default status is loaded by id
                    // before the batch is saved.
                    if (transferBatch.TransferBatchStatus == null)
                    {
                        transferBatch.TransferBatchStatus = m_LookupService.GetSingleLookup<ITransferBatchStatusLookup>(
                            string.Format("Id = '{0}'", new Guid("78EAF86D-BBAA-4BA1-A515-CD17CD56DE5B")));
                    }
                    // The sale and cost records are fetched before the save, so the same lists can
                    // be linked to the batch and used to populate the transfer rows.
                    IList<ISaleData> salesInvoices = m_JobCostingDataProvider.GetListOfSalesToTransfer(salesToTransfer);
                    IList<IActualCostData> actualCosts = m_JobCostingDataProvider.GetListOfCostsToTransfer(costsToTransfer);

                    var credential = GetCredentialFromOperationContext(OperationContext.Current);
                    Logger.Debug(x => x.Message("About to save Transfer Batch to database"));
                    // The save returns the stored record with its TransferBatchId. That id is
                    // needed for the linking, the file name and the history that follow, so this
                    // must come first.
                    batchUpdated = m_JobCostingDataProvider.SaveTransferBatch(transferBatch.ToData(), credential.UserId);

                    m_JobCostingDataProvider.UpdateSalesForTransferBatch(batchUpdated.TransferBatchId, salesInvoices);
                    m_JobCostingDataProvider.UpdateActualCostsForTransferBatch(batchUpdated.TransferBatchId, actualCosts);

                    Logger.Debug(x => x.Message("About to call database to fetch Sales Transfer data"));
                    IList<IJobCostingBatchTransferData> salesTransfer = m_JobCostingDataProvider.PopulateTransferSales(salesInvoices);
                    Logger.Debug(x => x.Message("About to call database to fetch Costs Transfer data"));
                    IList<IJobCostingBatchTransferData> costsTransfer = m_JobCostingDataProvider.PopulateTransferCosts(actualCosts);

                    // The sales rows and cost rows are merged and rolled up by nominal code, and
                    // the batch is passed along as well.
                    IList<IJobCostingBatchTransferData> rolledUpNominalCodeData = new RollUpByNominalCodeImpl(m_JobCostingDataProvider)
                        .RollUpCostsAndSalesByNominalCodes(transferBatch, salesTransfer, costsTransfer);

                    // One cache is shared by every row's ToBatchTransferData call in this
                    // transfer.
                    var lookupCaches = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();
                    var transferData = rolledUpNominalCodeData.Select(x => x.ToBatchTransferData(m_LookupService, m_DomainEntitiesProvider, lookupCaches))
                                                              .ToList();

                    // The creator's FullName is written into the history entry on both the file
                    // path and the no-file path.
                    var batchCreator = UserServiceClient.GetUserInformationById(credential.UserId);

                    // A file is written only if at least one row has ActualCost or SalesData set.
                    // Otherwise the filename is stored as "[No file created]" and a history note
                    // is added, and the log and history describe that case as every value being
                    // zero.
                    if (transferData.Any(x => x.ActualCost != null || x.SalesData != null))
                    {
                        WriteOutTransferFileToDisk(transferBatch, transferData, batchUpdated, batchCreator);
                    }
                    else
                    {
                        Logger.Debug(x => x.Message(string.Format("No file to write out as all " +
                                              "sales in this batch (ID: {0}) have a value of zero",
                                              batchUpdated.TransferBatchId)));
                        m_JobCostingDataProvider.UpdateTransferBatchFilename(
                            m_DomainEntitiesProvider.MakeEntityIdentifier<ITransferBatch>(batchUpdated.TransferBatchId),
                            "[No file created]");

                        AddTransferBatchHistory(batchUpdated, "No file output as all data included in the batch has a value of zero.", batchCreator.FullName);
                    }

                    // This is reached only when every step above has succeeded.
                    transactionScope.Complete();
                }
                catch (Exception ex)
                {
                    Logger.Error(x =>
                        x.Message("An unexpected exception occured whilst trying to Transfer Sales to Accounting System")
                        .Exception(ex));
                    // A bare throw keeps the original stack trace. Leaving the scope without
                    // Complete rolls the transaction back.
                    throw;
                }
            }

            // batchUpdated is set here, because any failure before it was assigned would have been
            // rethrown.
            response.TransferredBatch = batchUpdated.ToDto(m_LookupService);
            return response;
        }

        public GetActualCostsTransferredResponse GetActualCostsTransferred(GetActualCostsTransferredRequest request)
        {
            Logger.Debug("Request made to GetActualCostsTransferred");
            // The provider returns purchase invoices together with their actual costs for the
            // given batch. A null result becomes an empty list below.
            var purchaseInvoiceData = m_JobCostingDataProvider.GetPurchaseInvoicesWithActualCostsByTransferId(request.TransferBatchIdentifier.ToDomain(m_DomainEntitiesProvider));

            var lookupCaches = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();
            var purchaseInvoices = (purchaseInvoiceData != null ? purchaseInvoiceData.Select(x => x.ToDto(m_LookupService, lookupCaches))
                                                                .ToList()
                                : null) ?? new List<PurchaseInvoiceDto>();

            Logger.Debug(x => x.Message("Function call complete - there are {0} purchase invoices to return", purchaseInvoices.Count));
            return new GetActualCostsTransferredResponse { PurchaseInvoices = purchaseInvoices };
        }

        public GetSalesTransferredResponse GetSalesTransferred(GetSalesTransferredRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get Sales records associated with Transfer Batch ID {0}", request.TransferBatchIdentifier.EntityId)));
            var salesInvoiceData = m_JobCostingDataProvider
                .GetSalesInvoicesWithSalesByTransferId(request.TransferBatchIdentifier.ToDomain(m_DomainEntitiesProvider));

            // The stopwatch times only the DTO mapping step, and the elapsed milliseconds are
            // logged afterwards.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            var priorLookups = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();
            // One priorLookups cache is shared across all mapped sales invoices in this call.
            var salesInvoices = (salesInvoiceData != null ? salesInvoiceData.Select(x => x.ToDto(m_DomainEntitiesProvider, m_LookupService, priorLookups))
                                                .ToList()
                                : null) ?? new List<SalesInvoiceDto>();

            stopwatch.Stop();
            Logger.Error(string.Format("Total: {0} ms", stopwatch.ElapsedMilliseconds));

            Logger.Debug(x => x.Message("Function call complete - there are {0} Sales Invoices to return", salesInvoices.Count));

            return new GetSalesTransferredResponse
            {
                SalesInvoices = salesInvoices
            };
        }

        /// <summary>
        /// TransferBatch is null in the response when no batch has the given id.
        /// </summary>
        public GetTransferBatchResponse GetTransferBatch(GetTransferBatchRequest request)
        {
            var transferBatchIdentifier = request.TransferBatchIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Request received to get TransferBatch for ID: [{0}]", transferBatchIdentifier.Id)));

            var transferBatch = m_JobCostingDataProvider.GetTransferBatchById(transferBatchIdentifier.Id);

            return new GetTransferBatchResponse
                {
                    TransferBatch = transferBatch != null ? transferBatch.ToDto(m_LookupService) : null
                };
        }

        /// <summary>
        /// The reversal work is done by ReverseBatchTransfer, which is given the caller's
        /// credential. Only the batch it returns is mapped into the response.
        /// </summary>
        public ReverseTransferBatchResponse ReverseTransferBatch(ReverseTransferBatchRequest request)
        {
            IEntityIdentifier identifier = request.TransferBatchIdentifier.ToDomain(m_DomainEntitiesProvider);

            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

            var transferReverter = new ReverseBatchTransfer(m_JobCostingDataProvider, m_ServiceClientFactory);
            var reversedBatch = transferReverter.ReverseBatch(identifier, credential);

            return new ReverseTransferBatchResponse { TransferBatch = reversedBatch.ToDto(m_LookupService) };
        }

        /// <summary>
        /// The handler's list of failed validation messages goes back unchanged.
        /// </summary>
        public CanDeleteJobCostingHeaderResponse CanDeleteJobCostingHeader(CanDeleteJobCostingHeaderRequest request)
        {
            var jobCostingHeaderIdentifier = request.JobCostingHeaderParentIdentifier.ToDomain(m_DomainEntitiesProvider);
            var handler = new JobCostingHeaderImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_JobCostingDataProvider);

            IList<String> failedValidationResults = handler.CanDeleteJobCostingHeader(jobCostingHeaderIdentifier);

            return new CanDeleteJobCostingHeaderResponse
                       {
                           FailedValidationResults = failedValidationResults
                       };
        }
    }
}
