/*
 * Exposes the job-costing transfer-batch operations: reading sales invoices and transfer batches,
 * saving batches and their history, updating batch status and filename, and deleting or re-reading
 * actual costs, sales and accruals by id. The thin methods each create a fresh TransferBatchImpl,
 * SalesInvoiceImpl or JobCostingHeaderImpl around the shared m_DatabaseProvider, so no state is
 * kept between calls. The remaining methods run SQL directly. They split their id lists with
 * GroupIdsIntoChunks and run one statement per group inside a single Enlist scope. On failure they
 * log the exception and rethrow it. GetWhereClause separately builds a filter fragment from
 * optional dates and status ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.TransferBatchImplementation;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    public partial class DataProvider : IJobCostingDataProvider
    {
        public void UpdateTransferBatchFilename(IEntityIdentifier transferBatchId, string fileName)
        {
            // The cast to IUniqueIdentifier throws InvalidCastException if the identifier passed
            // in does not implement that interface.
            Logger.Debug(x => x.Message(string.Format("Setting filename {0} on Transfer Batch record ID {1}", fileName, ((IUniqueIdentifier)transferBatchId).Id)));
            new TransferBatchImpl(m_DatabaseProvider).SaveFilename(((IUniqueIdentifier)transferBatchId).Id, fileName);
        }

        private string GetWhereClause(DateTime? dateFrom, DateTime? dateTo, IList<Guid> purchaseInvoiceStatusIds)
        {
            var statusClause = string.Empty;

            if (purchaseInvoiceStatusIds != null && purchaseInvoiceStatusIds.Any())
            {
                // Each Guid is written into the SQL text as a quoted literal and the literals are
                // joined by commas, so this part needs no parameter slot.
                statusClause = "PurchaseInvoiceStatusID IN (" + string.Join(",", purchaseInvoiceStatusIds.Select(x => "'" + x + "'").ToList()) + ")";
            }

            var sb = new StringBuilder();

            if (!string.IsNullOrEmpty(statusClause)
                || dateFrom != null
                || dateTo != null)
            {

                // The appended flag puts " AND " only between conditions, never before the first
                // one.
                var appended = false;
                if (!string.IsNullOrEmpty(statusClause))
                {
                    sb.Append(statusClause);
                    appended = true;
                }
                if (dateFrom != null)
                {
                    if (appended) { sb.Append(" AND "); }
                    sb.Append("ReconciledOn >= @0");
                    appended = true;
                }
                if (dateTo != null)
                {
                    if (appended) { sb.Append(" AND "); }
                    // This always refers to @1, even when dateFrom is null, so a caller using the
                    // fragment must still supply a value in the first position.
                    sb.Append("ReconciledOn <= @1");
                }
            }
            else
            {
                // need something for Petapoco to concatenate with "AND"
                sb.Append("1=1");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Passes the optional dates and status ids straight to SalesInvoiceImpl, which does the
        /// filtering.
        /// </summary>
        public IList<ISalesInvoiceData> GetSalesInvoices(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds)
        {
            var result = new SalesInvoiceImpl(m_DatabaseProvider).GetSalesInvoices(dateFrom, dateTo, salesInvoiceStatusIds);
            return result;
        }

        public ITransferBatchData SaveTransferBatch(ITransferBatchData batchData, Guid userId)
        {
            return new TransferBatchImpl(m_DatabaseProvider).SaveTransferBatch(batchData, userId);
        }

        public void UpdateSalesForTransferBatch(Guid transferBatchId, IList<ISaleData> sales)
        {
            new TransferBatchImpl(m_DatabaseProvider).UpdateSalesForTransferBatch(transferBatchId, sales);
        }

        public void UpdateActualCostsForTransferBatch(Guid transferBatchId, IList<IActualCostData> costs)
        {
            new TransferBatchImpl(m_DatabaseProvider).UpdateActualCostsForTransferBatch(transferBatchId, costs);
        }

        public void UpdateBatchStatus(Guid transferBatchId, Guid statusId)
        {
            new TransferBatchImpl(m_DatabaseProvider).UpdateBatchStatus(transferBatchId, statusId);
        }

        /// <summary>
        /// PopulateTransferSales and PopulateTransferCosts convert the given sales or costs into
        /// IJobCostingBatchTransferData rows through TransferBatchImpl.
        /// </summary>
        public IList<IJobCostingBatchTransferData> PopulateTransferSales(IList<ISaleData> sales)
        {
            return new TransferBatchImpl(m_DatabaseProvider).PopulateTransferSales(sales);
        }

        public IList<IJobCostingBatchTransferData> PopulateTransferCosts(IList<IActualCostData> costs)
        {
            return new TransferBatchImpl(m_DatabaseProvider).PopulateTransferCosts(costs);
        }

        public ITransferBatchHistoryData AddJobCostingBatchTransferHistoryData(ITransferBatchHistoryData transferBatchHistoryData)
        {
            return new TransferBatchImpl(m_DatabaseProvider).AddJobCostingBatchTransferHistoryData(transferBatchHistoryData);
        }

        public ITransferBatchData GetTransferBatchById(Guid transferBatchId)
        {
            Logger.Debug(x => x.Message("Processing request to get Transfer batches"));
            return new TransferBatchImpl(m_DatabaseProvider).GetTransferBatchById(transferBatchId);
        }

        public void UpdateActualCosts(IEnumerable<IActualCostData> actualCostsToUpdate)
        {
            new TransferBatchImpl(m_DatabaseProvider).UpdateActualCosts(actualCostsToUpdate);
        }

        /// <summary>
        /// Delegates to JobCostingHeaderImpl, which flags the header and its charge lines, accruals
        /// and sales as deleted in one Enlist scope.
        /// </summary>
        public void DeleteJobCostingHeader(Guid jobCostingHeaderId)
        {
            new JobCostingHeaderImpl(m_DatabaseProvider).DeleteJobCostingHeader(jobCostingHeaderId);
        }

        public void DeleteActuals(IList<Guid> oldActualsToDelete)
        {
            Logger.Debug(x => x.Message("About to delete actual costs that have been removed"));

            // A null or empty list only logs and returns, so no database connection is opened.
            if (oldActualsToDelete == null || !oldActualsToDelete.Any())
            {
                Logger.Debug(x => x.Message("No costs to delete"));
            }
            else
            {
                try
                {
                    using (var db = m_DatabaseProvider.GetDatabase())
                    {
                        using (db.Enlist())
                        {
                            // PetaPoco expands the list bound to IN (@0) into one parameter per
                            // id, so grouping the ids limits how many parameters each DELETE
                            // carries. Every group's statement runs on the same database object
                            // inside one Enlist scope.
                            foreach (var innerService in GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(oldActualsToDelete.ToList()))
                            {
                                var sql = Sql.Builder.Append("DELETE FROM [JobCosting].[ActualCost]")
                                    .Where("ActualCostID IN (@0)", innerService);
                                db.Execute(sql);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when Deleting ActualCosts").Exception(ex));
                    // A bare throw rethrows the original exception and keeps its stack trace after
                    // it is logged.
                    throw;
                }
            }
        }

        public void UpdateAccrualStatusList(IList<Guid> accrualsToUpdate, Guid accrualStatusId, Guid userId)
        {
            // An empty list returns without touching the database. A null list is not checked, so
            // Any throws ArgumentNullException here.
            if (!accrualsToUpdate.Any())
            {
                return;
            }

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        foreach (var innerService in GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(accrualsToUpdate.ToList()))
                        {
                            // DateTime.Now is read again for each group, so rows in different
                            // groups can get slightly different ModifiedOn values. Every row gets
                            // the same status and user.
                            var sql = Sql.Builder.Append("UPDATE [JobCosting].[Accrual] SET [AccrualStatusID] = @0, [ModifiedOn] = @1, [ModifiedBy] = @2 ", accrualStatusId, DateTime.Now, userId)
                                .Where("[AccrualID] IN (@0)", innerService);
                            db.Execute(sql);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when updating Accrual Statuses").Exception(ex));
                throw;
            }
        }

        public IList<IActualCostData> GetListOfCostsToTransfer(IList<Guid> costsToTransfer)
        {
            var result = new List<IActualCostData>();
            // An empty id list returns a new empty list, never null. A null list throws from Any.
            if (!costsToTransfer.Any())
            {
                return result;
            }

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        foreach (var innerService in GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(costsToTransfer.ToList()))
                        {
                            // Results are collected in group order. Within a group the order is
                            // whatever the database returns, because there is no ORDER BY.
                            foreach (var cost in db.Fetch<ActualCostPoco>("WHERE [ActualCostID] IN (@0)", innerService))
                            {
                                IActualCostData costResult = new ActualCostData();
                                // InjectFrom copies the properties whose names and types match
                                // from the POCO onto the new data object.
                                costResult.InjectFrom(cost);
                                result.Add(costResult);
                            }
                        }

                        // The list holds rows from every group before it is returned from inside
                        // the using blocks.
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when getting costs to transfer").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Works the same way as GetListOfCostsToTransfer, but reads SalePoco rows by SaleID and
        /// copies them into SaleData objects.
        /// </summary>
        public IList<ISaleData> GetListOfSalesToTransfer(IList<Guid> salesToTransfer)
        {
            var result = new List<ISaleData>();
            if (!salesToTransfer.Any())
            {
                return result;
            }

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        foreach (var innerService in GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(salesToTransfer.ToList()))
                        {
                            foreach (var sale in db.Fetch<SalePoco>("WHERE [SaleID] IN (@0)", innerService))
                            {
                                ISaleData saleResult = new SaleData();
                                saleResult.InjectFrom(sale);
                                result.Add(saleResult);
                            }
                        }
                        // Returns every matched sale from all groups, or an empty list when no ids
                        // were given.
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when getting sales to transfer").Exception(ex));
                throw;
            }
        }
    }
}
