/*
 * Reads sales invoices, their charge lines and sales from the JobCosting schema and turns the rows
 * into contract data objects. Four internal entry points each build a PetaPoco Sql query. The two
 * that filter by date and status share BuildWhereClause, and the other two filter on a transfer
 * batch id. Joined invoice queries go through GetSalesInvoicesWithSalesMatchingQuery, which folds
 * the flat joined rows into one invoice object per SalesInvoiceId with its charge lines nested.
 * Transfer-view queries map each row to its own item.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using PetaPoco;
using Omu.ValueInjecter;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation
{
    internal class GetSalesInvoicesImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// One static logger shared by every instance, created for the declaring type that
        /// MethodBase reports.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each public method asks this provider for a fresh database and disposes it before
        /// returning, so the instance keeps no open connection.
        /// </summary>
        public GetSalesInvoicesImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Null or empty status lists and null dates each drop that filter; with all four absent
        /// the query has no effective restriction.
        /// </summary>
        internal IList<ISalesInvoiceData> GetSalesInvoicesWithSales(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds, IList<Guid> salesStatusIds)
        {
            // The select order SI, CL, S must match the generic order of the multi-poco Fetch
            // below, because PetaPoco splits each row's columns across the pocos in that order.
            // dateFrom and dateTo are always passed as @0 and @1, even when null, so the
            // placeholders in the built clause keep their positions.
            var query = Sql.Builder
                .Select("[SI].*, [CL].*, [S].*")
                .From("[JobCosting].[SalesInvoice] [SI]")
                .InnerJoin("[JobCosting].[Sale] [S]")
                    .On("[SI].SalesInvoiceID = [S].SalesInvoiceID")
                .InnerJoin("[JobCosting].[ChargeLine] [CL]")
                .On("[CL].ChargeLineID = [S].ChargeLineID")
                .Where(BuildWhereClause(dateFrom, dateTo, salesInvoiceStatusIds, salesStatusIds), dateFrom, dateTo);

            return GetSalesInvoicesWithSalesMatchingQuery(query);
        }

        /// <summary>
        /// Reads a view whose rows are already flat, so each fetched row becomes exactly one item
        /// with no grouping.
        /// </summary>
        internal IList<ISalesItemForTransferData> GetSalesItemsForTransfer(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds, IList<Guid> salesStatusIds)
        {
            var query = Sql.Builder
                .Select("*")
                .From("[JobCosting].[SalesInvoicesForTransferView]")
                .Where(BuildWhereClause(dateFrom, dateTo, salesInvoiceStatusIds, salesStatusIds), dateFrom, dateTo);

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var salesInvoices = new List<ISalesItemForTransferData>();

                Logger.Debug(x => x.Message(string.Format("Executing query {0}", query.SQL)));
                // The argument line is logged only when the query has parameters, as for a
                // filter-free "1=1" clause.
                if (query.Arguments.Any())
                {
                    Logger.Debug(x => x.Message(string.Format("Arguments are {0}", string.Join(", ", query.Arguments))));
                }

                var results = db.Fetch<SalesInvoicesForTransferViewPoco>(query);

                foreach (var result in results)
                {
                    ISalesItemForTransferData salesItem = new SalesItemForTransferData();
                    // InjectFrom copies properties whose names and types match from the view poco
                    // onto the contract object.
                    salesItem.InjectFrom(result);
                    salesInvoices.Add(salesItem);
                }

                return salesInvoices;
            }
        }

        internal IList<ISalesItemForTransferData> GetTransferredSalesByBatchId(Guid transferBatchId)
        {
            var query = Sql.Builder
                .Select("*")
                .From("[JobCosting].[SalesInvoicesForTransferView]")
                .Where("[TransferBatchID] = @0", transferBatchId);

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var salesInvoices = new List<ISalesItemForTransferData>();

                Logger.Debug(x => x.Message(string.Format("Executing query {0}", query.SQL)));
                if (query.Arguments.Any())
                {
                    Logger.Debug(x => x.Message(string.Format("Arguments are {0}", string.Join(", ", query.Arguments))));
                }

                var results = db.Fetch<SalesInvoicesForTransferViewPoco>(query);

                foreach (var result in results)
                {
                    ISalesItemForTransferData salesItem = new SalesItemForTransferData();
                    salesItem.InjectFrom(result);
                    salesInvoices.Add(salesItem);
                }

                return salesInvoices;
            }
        }

        /// <summary>
        /// Same join as GetSalesInvoicesWithSales, filtered on the sale's TransferBatchID instead
        /// of dates and statuses.
        /// </summary>
        internal IList<ISalesInvoiceData> GetSalesInvoicesWithSalesByTransferId(Guid transferBatchId)
        {
            var query = Sql.Builder
                .Select("[SI].*, [CL].*, [S].*")
                .From("[JobCosting].[SalesInvoice] [SI]")
                .InnerJoin("[JobCosting].[Sale] [S]")
                    .On("[SI].SalesInvoiceID = [S].SalesInvoiceID")
                .InnerJoin("[JobCosting].[ChargeLine] [CL]")
                .On("[CL].ChargeLineID = [S].ChargeLineID")
                .Where("[S].[TransferBatchID] = @0", transferBatchId);

            return GetSalesInvoicesWithSalesMatchingQuery(query);
        }

        private IList<ISalesInvoiceData> GetSalesInvoicesWithSalesMatchingQuery(Sql query)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var salesInvoices = new List<ISalesInvoiceData>();

                Logger.Debug(x => x.Message(string.Format("Executing query {0}", query.SQL)));
                if (query.Arguments.Any())
                {
                    Logger.Debug(x => x.Message(string.Format("Arguments are {0}", string.Join(", ", query.Arguments))));
                }

                // The callback runs once per joined row. Its return value and the list Fetch
                // builds are ignored; the real result is accumulated in salesInvoices.
                db.Fetch<SalesInvoicePoco, ChargeLinePoco, SalePoco, SalesInvoicePoco>((salesInvoicePoco, chargeLinePoco, salePoco) =>
                {

                    // Linear search for an invoice already built from an earlier row. For example,
                    // three rows for one invoice yield one SalesInvoiceData holding three charge
                    // lines.
                    var salesInvoice = salesInvoices.FirstOrDefault(x => x.SalesInvoiceId == salesInvoicePoco.SalesInvoiceId);

                    if (salesInvoice == null)
                    {
                        // ChargeLines is created before injection so later rows for the same
                        // invoice can append to it.
                        salesInvoice = new SalesInvoiceData()
                        {
                            ChargeLines = new List<IChargeLineData>()
                        };

                        salesInvoice.InjectFrom(salesInvoicePoco);
                        salesInvoices.Add(salesInvoice);
                    }

                    // A charge line is attached only when its id differs from Guid.Empty, and a
                    // sale is nested only under such a charge line.
                    if (chargeLinePoco?.ChargeLineId != Guid.Empty)
                    {
                        var chargeLine = new ChargeLineData();
                        chargeLine.InjectFrom(chargeLinePoco);
                        salesInvoice.ChargeLines.Add(chargeLine);

                        if (salePoco?.SaleId != Guid.Empty)
                        {
                            var sale = new SaleData();
                            sale.InjectFrom(salePoco);
                            chargeLine.SaleData = sale;
                        }
                    }

                    return salesInvoicePoco;
                }, query);

                return salesInvoices;
            }
        }

        private string BuildWhereClause(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds, IList<Guid> salesStatusIds)
        {
            var salesInvoiceStatusString = string.Empty;
            if (salesInvoiceStatusIds != null && salesInvoiceStatusIds.Any())
                salesInvoiceStatusString = "StatusID IN (" + string.Join(",", salesInvoiceStatusIds.Select(x => @"'" + x + @"'").ToList()) + ")";

            var saleStatusString = string.Empty;
            if (salesStatusIds != null && salesStatusIds.Any())
                saleStatusString = "SaleStatusID IN (" + string.Join(",", salesStatusIds.Select(x => @"'" + x + @"'").ToList()) + ")";

            var whereClause = new StringBuilder();

            // With no filter at all the clause is "1=1", so Where still receives a valid
            // condition.
            if (string.IsNullOrEmpty(salesInvoiceStatusString) && string.IsNullOrEmpty(saleStatusString) && !dateFrom.HasValue && !dateTo.HasValue)
            {
                whereClause.Append("1=1");
                return whereClause.ToString();
            }

            // Tracks whether a condition is already in the text, so " AND" joins only between
            // conditions and never leads.
            var whereClauseWritten = false;
            if (!string.IsNullOrEmpty(salesInvoiceStatusString))
            {
                whereClause.Append(salesInvoiceStatusString);
                whereClauseWritten = true;
            }
            if (!string.IsNullOrEmpty(saleStatusString))
            {
                if (whereClauseWritten)
                    whereClause.Append(" AND ");

                whereClause.Append(saleStatusString);
                whereClauseWritten = true;
            }
            // The date fragments carry their own leading space, so they follow either " AND" or an
            // empty builder.
            if (dateFrom.HasValue)
            {
                if (whereClauseWritten)
                    whereClause.Append(" AND");
                whereClause.Append(" GeneratedOn >= @0");
                whereClauseWritten = true;
            }
            // If only dateTo is set, the clause is " GeneratedOn <= @1", and @1 still binds to
            // dateTo because the null dateFrom fills @0.
            if (dateTo.HasValue)
            {
                if (whereClauseWritten)
                    whereClause.Append(" AND");
                whereClause.Append(" GeneratedOn <= @1");
            }

            return whereClause.ToString();
        }
    }
}
