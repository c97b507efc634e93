/*
 * Updates the status of a set of sale rows and looks up the sales invoice linked to a single sale.
 * Each method gets its own database from the injected provider and disposes of it when done. The
 * update runs inside the scope returned by db.Enlist(). It logs any failure before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SaleImplementation
{
    /// <summary>
    /// Sale data access implementation
    /// </summary>
    internal class SaleImpl
    {
        #region private fields

        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Static, so every instance shares one logger, named by reflection after the declaring
        /// type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region construction

        public SaleImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }
        #endregion

        public void UpdateSalesStatus(IList<Guid> saleIds,Guid saleStatusId)
        {
            // A null or empty list returns at once, with no database opened and nothing logged.
            if (saleIds == null || !saleIds.Any()) return;
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // Each Guid is quoted and the results are joined with ", ". For example,
                        // two ids give IN ('id1', 'id2'), using the default hyphenated Guid
                        // format.
                        var stringbuilderIds = saleIds.Select(x => "'" + x + "'").ToList();
                        // Create the SQL Statement
                        var code = new Sql("Update JobCosting.Sale set SaleStatusID = '" + saleStatusId + "' ")
                            .Append("Where SaleID IN (" + string.Join(", ",stringbuilderIds) + ")");
                        // Execute the SQL Statement
                        db.Execute(code);
                    }
                }
                // Logged only after both using blocks have ended without an exception.
                Logger.Debug(x => x.Message("Sale records successfully updated with status ID [{0}]", saleStatusId));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to update the Sales Status").Exception(ex));

                // A bare throw keeps the original stack trace, so the caller sees the same
                // exception after it is logged.
                throw;
            }
        }

        public Guid? GetSalesInvoiceAssociatedToSale(Guid saleId)
        {
            Logger.Debug(x => x.Message("Querying [JobCosting].[Sale] for SaleID: [{0}]", saleId));

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var sql = Sql.Builder
                    .Select("SalesInvoiceID")
                    .From("[JobCosting].[Sale]")
                    .Where("[SaleID] = @0", saleId);

                // Returns null both when no row has this SaleID and when the row's SalesInvoiceID
                // is NULL.
                return db.FirstOrDefault<Guid?>(sql);
            }
        }
    }
}
