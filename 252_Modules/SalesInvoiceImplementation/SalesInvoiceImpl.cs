/*
 * Reads and writes sales invoices and the sale records linked to them through PetaPoco, and each
 * method opens its own database from the injected provider and disposes it before returning. The
 * writing methods run inside database.Enlist(), and on failure they log the exception and rethrow
 * it. Contract objects and poco rows are mapped with ValueInjecter's InjectFrom, which copies
 * properties whose name and type match, so the invoice's SalesCreatedFrom and SalesCreatedTo are
 * copied to and from DateFrom and DateTo by hand. The invoice reads join SalesInvoice to Sale and
 * ChargeLine, leave out soft-deleted sale and charge line rows, and rebuild each invoice with its
 * charge lines, each charge line holding its sale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation
{
    /// <summary>
    /// Keeps no state but the provider, so an instance can be created for each call.
    /// </summary>
    internal class SalesInvoiceImpl
    {
        /// <summary>
        /// One logger is shared by all instances and named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Source of the database each method opens in its own using block.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        public SalesInvoiceImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;        
        }

        /// <summary>
        /// Returns the same object it was given, which by then carries the invoice id even when the
        /// caller passed Guid.Empty. ChargeLines must not be null, because Select throws on a null
        /// source and the catch below then logs and rethrows.
        /// </summary>
        internal ISalesInvoiceData CreateNewSalesInvoice(ISalesInvoiceData salesInvoice)
        {
            Logger.Debug(x => x.Message("Processing request to save a new Sales Invoice record (reference: {0})", salesInvoice.Reference));
            try
            {
                // The id is fixed before any mapping, so the invoice row and every sale it updates
                // carry the same value.
                if (salesInvoice.SalesInvoiceId == Guid.Empty)
                {
                    salesInvoice.SalesInvoiceId = GuidComb.NewComb();
                }

                var salesInvoicePoco = new SalesInvoicePoco();
                salesInvoicePoco.InjectFrom(salesInvoice);
                // These fields are assigned after the injection; DateFrom and DateTo have no
                // same-named property on the contract, so InjectFrom alone cannot fill them.
                salesInvoicePoco.SalesInvoiceStatusId = salesInvoice.SalesInvoiceStatusId;
                salesInvoicePoco.DateFrom = salesInvoice.SalesCreatedFrom;
                salesInvoicePoco.DateTo = salesInvoice.SalesCreatedTo;

                // The sales are mapped before the database is opened. The poco id equals
                // salesInvoice.SalesInvoiceId here, because the injection copied it.
                var associatedSales = MapAssociatedSales(salesInvoice.ChargeLines.Select(x => x.SaleData).ToList(), salesInvoicePoco.SalesInvoiceId);
                
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())// enlist in Tx
                {
                    Logger.Debug(x => x.Message("Saving Sales Invoice (reference: {0}) with ID {1}", salesInvoice.Reference, salesInvoicePoco.SalesInvoiceId));
                    // The invoice row is inserted first, so the SalesInvoiceID that the following
                    // updates write points at a row that exists.
                    database.Insert(salesInvoicePoco);
                                       
                    foreach (var associatedSale in associatedSales)
                    {
                        Logger.Debug(x => x.Message("Updating Sale record with ID {0}", associatedSale.SaleId));
                        // Each sale row is rebuilt wholly from its SaleData rather than read from
                        // the database, so the update writes every mapped column with the values
                        // the caller supplied, not just the new SalesInvoiceID.
                        database.Update(associatedSale);    
                    }
                }
                return salesInvoice;                
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when Creating SalesInvoice").Exception(ex));
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        
        /// <summary>
        /// Builds one new SalePoco per sale, with every matching property copied and SalesInvoiceId
        /// set to the parent; an empty list gives an empty result.
        /// </summary>
        private IEnumerable<SalePoco> MapAssociatedSales(List<ISaleData> associatedSales, Guid parentSalesInvoiceId)
        {
            IList<SalePoco> salePoco = new List<SalePoco>();

            foreach (var saleData in associatedSales)
            {
                var associatedSale = new SalePoco();
                associatedSale.InjectFrom(saleData);
                associatedSale.SalesInvoiceId = parentSalesInvoiceId;
                salePoco.Add(associatedSale);
            }

            return salePoco;
        }

        /// <summary>
        /// Overwrites the invoice row from the supplied object without reading it first, so any
        /// field the caller left unset is written as that default value. The row count from Update
        /// is not checked, and the invoice's sales are not touched.
        /// </summary>
        internal void UpdateSalesInvoice(ISalesInvoiceData salesInvoice)
        {            
            Logger.Debug(x => x.Message("Processing request to save existing Sales Invoice record (reference: {0}, ID: {1})", salesInvoice.Reference, salesInvoice.SalesInvoiceId));
            // This mapping sits outside the try, so an exception here reaches the caller without
            // the error log below.
            var salesInvoicePoco = new SalesInvoicePoco();
            salesInvoicePoco.InjectFrom(salesInvoice);
            salesInvoicePoco.SalesInvoiceStatusId = salesInvoice.SalesInvoiceStatusId;
            salesInvoicePoco.DateTo = salesInvoice.SalesCreatedTo;
            salesInvoicePoco.DateFrom = salesInvoice.SalesCreatedFrom;

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())// enlist in Tx
                {
                    database.Update(salesInvoicePoco);                        
                }                
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when updating SalesInvoice: [{0}]", salesInvoice.SalesInvoiceId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Reads without enlisting. It returns SaleData copies of the invoice's sales that are not
        /// soft-deleted, and an empty list when there are none.
        /// </summary>
        internal IList<ISaleData> GetSalesAssociatedWithSalesInvoice(Guid salesInvoiceId)
        {
            Logger.Debug(x => x.Message("Processing request to get all Sale records associated with Sales Invoice ID [{0}]", salesInvoiceId));
            IList<ISaleData> salePoco = new List<ISaleData>();

            IList<SalePoco> sales;
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // Fetch returns a filled list, so the database can be disposed before the rows are
                // mapped below.
                sales = database.Fetch<SalePoco>("WHERE [SalesInvoiceID] = @0 AND [IsDeleted] = 0",salesInvoiceId);                
            }
            Logger.Debug(x=>x.Message("Retrieved {0} Sale records", sales.Count));

            foreach (var sale in sales)
            {
                ISaleData data = new SaleData();
                data.InjectFrom(sale);
                salePoco.Add(data);
            }
            
            return salePoco;
        }

        /// <summary>
        /// All sales are written through one enlisted database. If one fails, the updates made
        /// before it stay unless the enclosing transaction is rolled back.
        /// </summary>
        internal void UpdateSales(IList<ISaleData> saleRecordsToSave)
        {
            Logger.Debug(x=>x.Message("Processing request to update Sale records"));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())// enlist in Tx
                {
                    foreach (var saleData in saleRecordsToSave)
                    {
                        Logger.Debug(x=>x.Message("Retrieving Sale record with ID [{0}",saleData.SaleId));
                        // PetaPoco's Single throws unless exactly one row matches; this lookup
                        // does not filter on IsDeleted.
                        var salePoco = database.Single<SalePoco>("WHERE [SaleID] = @0", saleData.SaleId);
                        // Reading first means only columns with no matching property on the sale
                        // data keep their stored values; every matched property is overwritten.
                        salePoco.InjectFrom(saleData);
                        Logger.Debug(x=>x.Message("Updating Sale with ID [{0}]",salePoco.SaleId));
                        database.Update(salePoco);
                    }
                }
                            
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when updating Sales").Exception(ex));
                throw;
            }
        }
        
        /// <summary>
        /// Returns null when no row comes back. Because both joins are inner, that includes an
        /// invoice with no live sale or no live charge line.
        /// </summary>
        internal ISalesInvoiceData GetSalesInvoiceById(Guid salesInvoiceId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("About to query database for SalesInvoice with ID: [{0}]", salesInvoiceId));

                // The select lists SI, CL, S in the same order as the generic arguments of the
                // Fetch below, because PetaPoco splits each joined row into pocos by column
                // position.
                var query =
                    Sql.Builder.Select("[SI].*, [CL].*, [S].*")
                        .From("[JobCosting].[SalesInvoice] [SI]")
                        .InnerJoin("[JobCosting].[Sale] [S]").On("[SI].SalesInvoiceID = [S].SalesInvoiceID AND [S].[IsDeleted] = 0")
                        .InnerJoin("[JobCosting].[ChargeLine] [CL]").On("[CL].ChargeLineID = [S].ChargeLineID AND [CL].[IsDeleted] = 0")
                        .Where("[SI].SalesInvoiceID = @0",salesInvoiceId);
                
                ISalesInvoiceData salesInvoiceData = null;
                // The callback runs once per joined row and fills the captured salesInvoiceData;
                // the list that Fetch returns is discarded.
                database.Fetch<SalesInvoicePoco, ChargeLinePoco, SalePoco, SalesInvoicePoco>(
                    (salesInvoicePoco, chargeLinePoco, salePoco) =>
                    {
                        // Every row carries the same invoice columns, so only the first row builds
                        // the invoice.
                        if (salesInvoiceData == null)
                        {
                            salesInvoiceData = new SalesInvoiceData { ChargeLines = new List<IChargeLineData>() }; //instantiate the collection
                            salesInvoiceData.InjectFrom(salesInvoicePoco);
                            salesInvoiceData.SalesCreatedFrom = salesInvoicePoco.DateFrom;
                            salesInvoiceData.SalesCreatedTo = salesInvoicePoco.DateTo;
                        }

                        // A row adds one charge line only when that charge line is present with a
                        // non-empty id, and its sale is attached only under the same rule.
                        if (chargeLinePoco?.ChargeLineId != null && chargeLinePoco.ChargeLineId != Guid.Empty)
                        {
                            var chargeLineData = new ChargeLineData();
                            chargeLineData.InjectFrom(chargeLinePoco);
                            salesInvoiceData.ChargeLines.Add(chargeLineData);

                            if (salePoco?.SaleId != null && salePoco.SaleId != Guid.Empty)
                            {
                                var saleData = new SaleData();
                                saleData.InjectFrom(salePoco);
                                chargeLineData.SaleData = saleData;
                            }
                            
                        }

                        return salesInvoicePoco;
                    }, query);                

                // Only consolidated invoices get the job and other references, taken from
                // SaleParentViewPoco.
                if (salesInvoiceData != null && salesInvoiceData.IsConsolidated && salesInvoiceData.ChargeLines != null && salesInvoiceData.ChargeLines.Any())
                {
                    // PetaPoco expands the IN list into one parameter per id, and SQL Server
                    // allows at most 2100 parameters per command, so the ids are queried in
                    // chunks.
                    foreach (var chunk in salesInvoiceData.ChargeLines.Select(x => x.ChargeLineId).ToList().GroupIdsIntoChunksOf2000())
                    {
                        var parentSalesView = database.Fetch<SaleParentViewPoco>("WHERE [ChargeLineId] in (@0)", chunk);

                        foreach (var chargeLineData in salesInvoiceData.ChargeLines.Where(x => chunk.Contains(x.ChargeLineId)))
                        {
                            var parent = parentSalesView.FirstOrDefault(x => x.ChargeLineId == chargeLineData.ChargeLineId);
                            // A charge line with no view row gets null for both references.
                            chargeLineData.JobReference = parent?.JobReference;
                            chargeLineData.OtherReference = parent?.OtherReference;
                        }

                    }
                }

                return salesInvoiceData;
            }            
        }

        /// <summary>
        /// Changes only the InvoiceNumber column and leaves the rest of the row as stored. No
        /// row-count check is made, and soft-deleted invoices are updated too.
        /// </summary>
        internal void UpdateSalesInvoiceNumberById(Guid salesInvoiceId, string salesInvoiceNumber)
        {
            Logger.Debug(x=>x.Message("Processing request to update SaleInvoice with ID {0} with invoice number {1} ",salesInvoiceId, salesInvoiceNumber));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())// enlist in Tx
                {
                    const string query = "UPDATE [JobCosting].[SalesInvoice] SET InvoiceNumber = @0 Where SalesInvoiceID = @1";
                    database.Execute(query, salesInvoiceNumber, salesInvoiceId);
                }

            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when updating SalesInvoiceNumber for SalesInvoice: [{0}]", salesInvoiceId).Exception(ex));
                throw;
            }
        }

        internal IList<ISalesInvoiceData> GetSalesInvoices(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var where = new StringBuilder(GetWhereClause(dateFrom, dateTo, salesInvoiceStatusIds));
                where.Append(where.Length > 0 ? " AND [SI].[IsDeleted] = 0" : "[SI].[IsDeleted] = 0");
                
                var query =
                    Sql.Builder.Select("[SI].*, [CL].*, [S].*")
                        .From("[JobCosting].[SalesInvoice] [SI]")
                        .InnerJoin("[JobCosting].[Sale] [S]")
                        .On("[SI].SalesInvoiceID = [S].SalesInvoiceID AND [S].[IsDeleted] = 0")
                        .InnerJoin("[JobCosting].[ChargeLine] [CL]")
                        .On("[CL].ChargeLineID = [S].ChargeLineID AND [CL].[IsDeleted] = 0")
                        .Where(where.ToString(), dateFrom, dateTo);

                return FetchSalesInvoices(database, query);
            }

        }

        private string GetWhereClause(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds)
        {
            var sb2 = string.Empty;
            if (salesInvoiceStatusIds != null && salesInvoiceStatusIds.Any())
            {
                sb2 = "StatusID IN (" + string.Join(",", salesInvoiceStatusIds.Select(x => @"'" + x + "'").ToList()) + ")";
            }

            var filteringPerformed = new StringBuilder();

            if (string.IsNullOrEmpty(sb2) && dateFrom == null && dateTo == null)
            {
                // With no filter at all, "1=1" still gives the caller an expression to join the
                // soft-delete condition onto.
                filteringPerformed.Append("1=1");
            }
            else
            {
                var preExistingExpression = false;
                if (!string.IsNullOrEmpty(sb2))
                {
                    filteringPerformed.Append(sb2);
                    preExistingExpression = true;
                }
                if (dateFrom != null)
                {
                    if (preExistingExpression)
                    {
                        filteringPerformed.Append(" AND");
                    }
                    filteringPerformed.Append(" GeneratedOn >= @0");
                    preExistingExpression = true;
                }
                if (dateTo != null)
                {
                    if (preExistingExpression)
                    {
                        filteringPerformed.Append(" AND");
                    }
                    // @1 is used even when dateFrom is absent, because the caller always supplies
                    // dateTo as the second argument.
                    filteringPerformed.Append(" GeneratedOn <= @1");
                }
            }
            return filteringPerformed.ToString();
        }

        /// <summary>
        /// A null or empty list returns an empty list without opening a database.
        /// </summary>
        internal IList<ISalesInvoiceData> GetSalesInvoicesByIds(IList<Guid> salesInvoiceIds)
        {
            if (salesInvoiceIds == null || !salesInvoiceIds.Any())
                return new List<ISalesInvoiceData>();

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var query =
                    Sql.Builder.Select("[SI].*, [CL].*, [S].*")
                        .From("[JobCosting].[SalesInvoice] [SI]")
                        .InnerJoin("[JobCosting].[Sale] [S]").On("[SI].SalesInvoiceID = [S].SalesInvoiceID AND [S].[IsDeleted] = 0")
                        .InnerJoin("[JobCosting].[ChargeLine] [CL]").On("[CL].ChargeLineID = [S].ChargeLineID AND [CL].[IsDeleted] = 0")
                        .Where("[SI].[IsDeleted] = 0 AND [SI].[SalesInvoiceID] IN (@0)", salesInvoiceIds);

                return FetchSalesInvoices(database, query);
            }
        }

        /// <summary>
        /// Groups the joined rows by invoice id with a linear search over the invoices found so
        /// far, so rows of one invoice need not be adjacent. Unlike GetSalesInvoiceById, it fills
        /// no job or other references.
        /// </summary>
        private static IList<ISalesInvoiceData> FetchSalesInvoices(IDatabase database, Sql query)
        {
            IList<ISalesInvoiceData> salesInvoices = new List<ISalesInvoiceData>();
            database.Fetch<SalesInvoicePoco, ChargeLinePoco, SalePoco, SalesInvoicePoco>(
                (salesInvoicePoco, chargeLinePoco, salePoco) =>
                {
                    var existing = salesInvoices.FirstOrDefault(x => x.SalesInvoiceId == salesInvoicePoco.SalesInvoiceId);

                    if (existing == null)
                    {
                        existing = new SalesInvoiceData {ChargeLines = new List<IChargeLineData>()};
                        existing.InjectFrom(salesInvoicePoco);
                        existing.SalesCreatedFrom = salesInvoicePoco.DateFrom;
                        existing.SalesCreatedTo = salesInvoicePoco.DateTo;

                        salesInvoices.Add(existing);
                    }

                    // A row whose charge line id is Guid.Empty adds no charge line.
                    if (chargeLinePoco?.ChargeLineId != Guid.Empty)
                    {
                        var chargeLineData = new ChargeLineData();
                        chargeLineData.InjectFrom(chargeLinePoco);
                        existing.ChargeLines.Add(chargeLineData);

                        if (salePoco?.SaleId != Guid.Empty)
                        {
                            var saleData = new SaleData();
                            saleData.InjectFrom(salePoco);
                            chargeLineData.SaleData = saleData;
                        }

                    }

                    return salesInvoicePoco;
                }, query);
            return salesInvoices;
        }

        /// <summary>
        /// Same joins and grouping as GetSalesInvoicesByIds, matched on invoice numbers; a null or
        /// empty list returns an empty list at once.
        /// </summary>
        internal IList<ISalesInvoiceData> GetSalesInvoicesByInvoiceNumbers(IList<string> invoiceNumbers)
        {
            if (invoiceNumbers == null || !invoiceNumbers.Any())
                return new List<ISalesInvoiceData>();

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var query =
                    Sql.Builder.Select("[SI].*, [CL].*, [S].*")
                        .From("[JobCosting].[SalesInvoice] [SI]")
                        .InnerJoin("[JobCosting].[Sale] [S]").On("[SI].SalesInvoiceID = [S].SalesInvoiceID AND [S].[IsDeleted] = 0")
                        .InnerJoin("[JobCosting].[ChargeLine] [CL]").On("[CL].ChargeLineID = [S].ChargeLineID AND [CL].[IsDeleted] = 0")
                        .Where("[SI].[IsDeleted] = 0 AND [SI].[InvoiceNumber] IN (@0)", invoiceNumbers);

                return FetchSalesInvoices(database, query);
            }
        }
    }
}
