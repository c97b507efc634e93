/*
 * Reads purchase invoices with their accrual and actual cost rows from the JobCosting schema
 * through PetaPoco, and copies them onto data contract objects with ValueInjecter. The joined
 * queries go to one private mapper. It folds the repeated invoice columns into one
 * PurchaseInvoiceData per invoice ID, each holding a list of its accruals. The transfer queries
 * read a view and map each row to one item. Date and status filters come from GetWhereClause,
 * which writes positional @0/@1 placeholders for the dates, so callers pass dateFrom and dateTo in
 * that order even when they are null. Each method opens and disposes its own database from the
 * injected provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.PurchaseInvoiceImplementation
{
    /// <summary>
    /// Keeps no per-call state; each method builds and returns its own list.
    /// </summary>
    internal class GetPurchaseInvoicesImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Shared by all instances and named after this class, taken from the declaring type of the
        /// static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        public GetPurchaseInvoicesImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Gets all Purchase Invoices and their Actual Costs by Date Reconciled and Status
        /// </summary>
        /// <param name="dateFrom">Date Reconciled From</param>
        /// <param name="dateTo">Date Reconciled To</param>
        /// <param name="purchaseInvoiceStatusIds">Purchase Invoice Statuses</param>
        /// <param name="actualCostsStatusIds">Actual Cost Statuses</param>
        /// <returns></returns>
        internal IList<IPurchaseInvoiceData> GetPurchaseInvoicesWithActualCosts(DateTime? dateFrom, DateTime? dateTo,
            IList<Guid> purchaseInvoiceStatusIds, IList<Guid> actualCostsStatusIds)
        {
            // Build SQL where clause based on Purchase Invoice Status, Actual Cost Status and Date Reconciled
            var whereClause = new StringBuilder(GetWhereClause(dateFrom, dateTo, purchaseInvoiceStatusIds, actualCostsStatusIds));
            // GetWhereClause returns "1=1" when no filter is given, so with no dates or statuses
            // the final clause reads "1=1 AND [PI].[IsDeleted] = 0".
            whereClause.Append(whereClause.Length > 0
                                   ? " AND [PI].[IsDeleted] = 0"
                                   : "[PI].[IsDeleted] = 0");

            // The inner join drops invoices with no row in the accrual view. Both dates are passed
            // even when null, so @0 and @1 in the clause keep their meaning.
            var sql = Sql.Builder.Select("[PI].*, [PIACC].*")
                .From("[JobCosting].[PurchaseInvoice] [PI]")
                .InnerJoin("[JobCosting].[PurchaseInvoiceAccrualView] [PIACC]")
                .On("[PIACC].[PurchaseInvoiceID] = [PI].[PurchaseInvoiceID]")
                .Where(whereClause.ToString(), dateFrom, dateTo);

            return GetPurchaseInvoicesWithActualCosts(actualCostsStatusIds, sql);
        }

        internal IList<IPurchaseInvoiceData> GetPurchaseInvoicesByIdentifiers(IList<Guid> purchaseInvoiceIds)
        {
            var purchaseInvoiceDataList = new List<IPurchaseInvoiceData>();
            var sql = Sql.Builder.Select("[PI].*, [PIACC].*")
                .From("[JobCosting].[PurchaseInvoice] [PI]")
                .LeftJoin("[JobCosting].[PurchaseInvoiceAccrualView] [PIACC]")
                .On("[PIACC].[PurchaseInvoiceID] = [PI].[PurchaseInvoiceID]")
                .Where("[PI].[PurchaseInvoiceID] IN (@0)", purchaseInvoiceIds);

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // Fetch calls the lambda once per joined row and collects what it returns. That
                // collection is discarded, and the grouped results are built in
                // purchaseInvoiceDataList instead.
                db.Fetch<PurchaseInvoicePoco, PurchaseInvoiceAccrualViewPoco, PurchaseInvoicePoco>(
                    (purchaseInvoicePoco, accrualPoco) =>
                        {
                            // An invoice repeats on one row per accrual, so the existing entry is
                            // reused. For example, an invoice with 3 accruals gives 3 rows, one
                            // PurchaseInvoiceData and 3 accruals. The search is linear, so the
                            // cost grows with rows times distinct invoices.
                            var purchaseInvoiceData = purchaseInvoiceDataList.FirstOrDefault(x =>
                                x.PurchaseInvoiceId == purchaseInvoicePoco.PurchaseInvoiceId);
                            if (purchaseInvoiceData == null)
                            {
                                purchaseInvoiceData = new PurchaseInvoiceData
                                                          {
                                                              PurchaseInvoiceAccruals =
                                                                  new List<IPurchaseInvoiceAccrualData>()
                                                          };
                                // Copies the poco's properties onto the matching properties of the
                                // data object by name.
                                purchaseInvoiceData.InjectFrom(purchaseInvoicePoco);

                                purchaseInvoiceDataList.Add(purchaseInvoiceData);
                            }

                            // Map Accrual/Actual Cost values to Purchase Invoice
                            if (accrualPoco != null && accrualPoco.PurchaseInvoiceId.HasValue)
                            {
                                // With the left join and no matching accrual, the accrual side can
                                // be null or carry a null PurchaseInvoiceId. In either case
                                // nothing is added.
                                var accrualData = new PurchaseInvoiceAccrualData();
                                accrualData.InjectFrom(accrualPoco);
                                purchaseInvoiceData.PurchaseInvoiceAccruals.Add(accrualData);
                            }

                            return purchaseInvoicePoco;
                        }, sql);
            }

            // Invoices appear in the order they first occur in the result rows.
            return purchaseInvoiceDataList;
        }

        /// <summary>
        /// Joins down to ActualCost to select invoices whose accruals have an actual cost in the
        /// given batch. The batch GUID is formatted into the SQL text as a quoted literal.
        /// </summary>
        internal IList<IPurchaseInvoiceData> GetPurchaseInvoicesWithActualCostsByTransferId(Guid transferBatchIdentifier)
        {
            var sql = Sql.Builder.Select("[PI].*, [PIACC].*")
                .From("[JobCosting].[PurchaseInvoice] [PI]")
                .InnerJoin("[JobCosting].[PurchaseInvoiceAccrualView] [PIACC]")
                .On("[PIACC].[PurchaseInvoiceID] = [PI].[PurchaseInvoiceID]")
                .InnerJoin("[JobCosting].[ActualCost] [PIAC]")
                .On("[PIAC].[AccrualID] = [PIACC].[AccrualID]")
                .Where(string.Format("[PIAC].[TransferBatchID] = '{0}'", transferBatchIdentifier));

            // Null status IDs make the mapper keep every joined accrual row.
            return GetPurchaseInvoicesWithActualCosts(null, sql);
        }

        /// <summary>
        /// Groups the joined rows by invoice ID as in GetPurchaseInvoicesByIdentifiers, and
        /// additionally filters accruals in memory by actual cost status when a non-empty status
        /// list is given.
        /// </summary>
        private IList<IPurchaseInvoiceData> GetPurchaseInvoicesWithActualCosts(IList<Guid> actualCostsStatusIds, Sql query)
        {
            var purchaseInvoiceDataList = new List<IPurchaseInvoiceData>();
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // Logs the SQL text and, if it has any, its arguments before the query runs.
                Logger.Debug(x=>x.Message(string.Format("Executing query {0}", query.SQL)));
                if(query.Arguments.Any()) Logger.Debug(x=>x.Message(string.Format("Arguments are {0}", string.Join(", ", query.Arguments))));

                db.Fetch<PurchaseInvoicePoco, PurchaseInvoiceAccrualViewPoco, PurchaseInvoicePoco>(
                    (purchaseInvoicePoco, accrualPoco) =>
                        {
                            var purchaseInvoice = purchaseInvoiceDataList.FirstOrDefault(x =>
                                x.PurchaseInvoiceId == purchaseInvoicePoco.PurchaseInvoiceId);
                            if (purchaseInvoice == null)
                            {
                                Logger.Debug(x=>x.Message(string.Format("Mapping Purchase Invoice ID {0}", purchaseInvoicePoco.PurchaseInvoiceId)));

                                purchaseInvoice = new PurchaseInvoiceData
                                                      {
                                                          PurchaseInvoiceAccruals =
                                                              new List<IPurchaseInvoiceAccrualData>()
                                                      };
                                purchaseInvoice.InjectFrom(purchaseInvoicePoco);

                                purchaseInvoiceDataList.Add(purchaseInvoice);
                            }

                            // Map Accrual/Actual Cost values to Purchase Invoice
                            if (accrualPoco != null && accrualPoco.PurchaseInvoiceId.HasValue)
                            {
                                // The Actual Cost ID part is appended only when the row has one;
                                // otherwise it is an empty string.
                                Logger.Debug(x=>x.Message("Mapping Accrual/Actual Cost data: Accrual ID {0}{1}", accrualPoco.AccrualId, accrualPoco.ActualCostId.HasValue ? string.Format(" Actual Cost ID {0}", accrualPoco.ActualCostId.Value.ToString()) : string.Empty));
                                // Filtering applies only when a non-empty status list is given and
                                // the row has a status. Rows with a null ActualCostStatusId fall
                                // to the else branch and are kept.
                                if (actualCostsStatusIds != null && actualCostsStatusIds.Any() && accrualPoco.ActualCostStatusId.HasValue)
                                {
                                    // Skipping a row here leaves the invoice in the list. An
                                    // invoice whose accrual rows all fail the filter is returned
                                    // with an empty accrual list.
                                    if (!actualCostsStatusIds.Contains(accrualPoco.ActualCostStatusId.Value))
                                        return purchaseInvoicePoco;

                                    IPurchaseInvoiceAccrualData actualCostyData = new PurchaseInvoiceAccrualData();
                                    actualCostyData.InjectFrom(accrualPoco);
                                    purchaseInvoice.PurchaseInvoiceAccruals.Add(actualCostyData);
                                }
                                else
                                {
                                    // Reached when there is no status list, or when this row has
                                    // no actual cost status; the accrual is added unfiltered.
                                    IPurchaseInvoiceAccrualData actualCostyData = new PurchaseInvoiceAccrualData();
                                    actualCostyData.InjectFrom(accrualPoco);
                                    purchaseInvoice.PurchaseInvoiceAccruals.Add(actualCostyData);
                                }
                            }

                            return purchaseInvoicePoco;
                        }, query);
            }
            return purchaseInvoiceDataList;
        }

        /// <summary>
        /// Builds an AND-joined condition from up to four optional filters, in a fixed order:
        /// invoice status, actual cost status, date from, date to. The column names are
        /// unqualified, so they must resolve unambiguously in the caller's FROM clause.
        /// </summary>
        private string GetWhereClause(DateTime? dateFrom, DateTime? dateTo,
            IList<Guid> purchaseInvoiceStatusIds, IList<Guid> actualCostStatusIds)
        {
            var purchaseInvoiceStatus = string.Empty;
            if (purchaseInvoiceStatusIds != null && purchaseInvoiceStatusIds.Any())
            {
                // GUIDs are quoted and comma-separated. For example, two IDs a and b give
                // "PurchaseInvoiceStatusID IN ('a','b')".
                purchaseInvoiceStatus = "PurchaseInvoiceStatusID IN (" +
                string.Join(",", purchaseInvoiceStatusIds.Select(statusId => "'" + statusId + "'").ToList()) + ")";
            }
            var actualCostStatus = string.Empty;
            if (actualCostStatusIds != null && actualCostStatusIds.Any())
            {
                actualCostStatus = "ActualCostStatusID IN (" +
                string.Join(",", actualCostStatusIds.Select(statusId => "'" + statusId + "'").ToList()) + ")";
            }
            var whereClause = new StringBuilder();

            // Returning "1=1" rather than an empty string means callers always get a valid
            // condition to append to or pass to Where.
            if (string.IsNullOrEmpty(purchaseInvoiceStatus) && string.IsNullOrEmpty(actualCostStatus) && !dateFrom.HasValue && !dateTo.HasValue)
            {
                whereClause.Append("1=1");
            }
            else
            {
                // Set once any condition has been written, so that each later condition is
                // prefixed with " AND ".
                var needOperator = false;

                if (!string.IsNullOrEmpty(purchaseInvoiceStatus))
                {
                    whereClause.Append(purchaseInvoiceStatus);
                    needOperator = true;
                }

                if (!string.IsNullOrEmpty(actualCostStatus))
                {
                    if (needOperator)
                        whereClause.Append(" AND ");
                    whereClause.Append(actualCostStatus);
                    needOperator = true;
                }

                if (dateFrom.HasValue)
                {
                    if (needOperator)
                        whereClause.Append(" AND ");
                    // @0 binds to dateFrom, the first argument the callers pass after the clause.
                    whereClause.Append("ReconciledOn >= @0");
                    needOperator = true;
                }

                if (dateTo.HasValue)
                {
                    if (needOperator)
                        whereClause.Append(" AND ");
                    // @1 binds to dateTo, the second argument. If only dateTo is set, @0 is still
                    // passed (as null) but not referenced. For example, statuses {s} plus dateTo
                    // gives "PurchaseInvoiceStatusID IN ('s') AND ReconciledOn <= @1".
                    whereClause.Append("ReconciledOn <= @1");
                }
            }

            return whereClause.ToString();
        }

        /// <summary>
        /// Gets the Purchase Invoice cost items for transfer by Date Reconciled and Status
        /// </summary>
        /// <param name="dateFrom">Date Reconciled From</param>
        /// <param name="dateTo">Date Reconciled To</param>
        /// <param name="purchaseInvoiceStatusIds">Purchase Invoice Statuses</param>
        /// <param name="actualCostsStatusIds">Actual Cost Statuses</param>
        /// <returns></returns>
        internal IList<ICostsItemForTransferData> GetPurchaseInvoicesForTransfer(DateTime? dateFrom, DateTime? dateTo,
            IList<Guid> purchaseInvoiceStatusIds, IList<Guid> actualCostsStatusIds)
        {
            // Same filters as the invoice search, but no IsDeleted condition is added, and the
            // query runs against the transfer view.
            var whereClause = new StringBuilder(GetWhereClause(dateFrom, dateTo, purchaseInvoiceStatusIds, actualCostsStatusIds));

            var query =
                Sql.Builder.Select("*").
                From("[JobCosting].[PurchaseInvoicesForTransferView]").
                Where(whereClause.ToString(), dateFrom, dateTo);

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                IList<ICostsItemForTransferData> costsItemForTransferList = new List<ICostsItemForTransferData>();

                Logger.Debug(x => x.Message(string.Format("Executing query {0}", query.SQL)));
                if (query.Arguments.Any()) Logger.Debug(x => x.Message(string.Format("Arguments are {0}", string.Join(", ", query.Arguments))));

                // Maps one transfer item per view row, with no grouping by invoice.
                foreach (var poco in db.Fetch<PurchaseInvoicesForTransferViewPoco>(query))
                {
                    ICostsItemForTransferData purchaseInvoice = new CostsItemForTransferData();
                    purchaseInvoice.InjectFrom(poco);
                    costsItemForTransferList.Add(purchaseInvoice);
                }
                return costsItemForTransferList;
            }
        }

        /// <summary>
        /// Reads the same transfer view, selected by batch ID, with the batch passed as a query
        /// parameter.
        /// </summary>
        internal IList<ICostsItemForTransferData> GetTransferredCostsByBatchId(Guid transferBatchId)
        {
            var query =
                Sql.Builder.Select("*").
                From("[JobCosting].[PurchaseInvoicesForTransferView]").
                Where("[TransferBatchID] = @0", transferBatchId);

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                IList<ICostsItemForTransferData> costsItemForTransferList = new List<ICostsItemForTransferData>();

                Logger.Debug(x => x.Message(string.Format("Executing query {0}", query.SQL)));
                if (query.Arguments.Any()) Logger.Debug(x => x.Message(string.Format("Arguments are {0}", string.Join(", ", query.Arguments))));

                foreach (var poco in db.Fetch<PurchaseInvoicesForTransferViewPoco>(query))
                {
                    ICostsItemForTransferData purchaseInvoice = new CostsItemForTransferData();
                    purchaseInvoice.InjectFrom(poco);
                    costsItemForTransferList.Add(purchaseInvoice);
                }
                return costsItemForTransferList;
            }
        }
    }
}
