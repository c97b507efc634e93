/*
 * Reads and writes job-costing charge codes and exchange rates through PetaPoco, copying values
 * between database POCOs and the data contract types with ValueInjecter's InjectFrom. Each method
 * gets its own database from the injected provider inside a using block, so no connection is held
 * between calls. Charge codes are handled directly here. Exchange-rate reads join each rate to its
 * buying/selling rates and pass the joined rows through a relator, while exchange-rate updates and
 * adds are handed to a separate implementation object created per call. The charge-code list, add
 * and update methods log any exception and rethrow it unchanged.
 */
namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
    using global::PetaPoco;
    using Omu.ValueInjecter;


    /// <summary>
    /// Implementation of the IJobCostingDataProvider using PetaPoco as the data access layer
    /// </summary>
    public partial class DataProvider : IJobCostingDataProvider
    {
        /// <summary>
        /// Source of a fresh IDatabase for every call; it is also passed to each ExchangeRateImpl
        /// that this class creates.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly ISequoiaQueryToSqlGenerator m_SequoiaQueryToSqlGenerator;

        /// <summary>
        /// Initializes a new instance of the <see cref="CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.DataProvider"/> class.
        /// </summary>
        /// <param name="databaseProvider">The database provider.</param>
        /// <param name="sequoiaQueryToSqlGenerator">The sequoia query to SQL generator.</param>
        public DataProvider(IDatabaseProvider databaseProvider, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            m_DatabaseProvider = databaseProvider;
            m_SequoiaQueryToSqlGenerator = sequoiaQueryToSqlGenerator;
        }

        #region ChargeCode methods

        /// <summary>
        /// Gets the charge codes.
        /// </summary>
        /// <returns></returns>
        public IList<IJobCostingChargeCodeData> GetChargeCodes()
        {
            try
            {
                Logger.Debug("About to fetch ChargeCodePoco from database");

                List<ChargeCodePoco> chargeCodePocos;

                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    // A PetaPoco query that starts with WHERE gets the SELECT for the poco's table
                    // added automatically, so "WHERE 1=1" fetches every charge code row.
                    chargeCodePocos = database.Fetch<ChargeCodePoco>("WHERE 1=1");
                }

                IList<IJobCostingChargeCodeData> chargeCodeData = new List<IJobCostingChargeCodeData>();

                // With no rows the caller receives an empty list, never null.
                if (chargeCodePocos != null)
                {
                    Logger.Debug("Mapping {0} chargecodes to IJobCostingChargeCodeData objects to return");
                    // Each poco is copied into a new JobCostingChargeCodeData by matching property
                    // names, then cast to the contract interface.
                    foreach (
                        IJobCostingChargeCodeData poco in
                            chargeCodePocos.Select(chargeCodePoco => (IJobCostingChargeCodeData) new JobCostingChargeCodeData().InjectFrom(chargeCodePoco)))
                    {
                        chargeCodeData.Add(poco);
                    }
                }

                return chargeCodeData;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch charge codes from the database").Exception(ex));
                // A bare throw keeps the original exception and stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Gets the charge code.
        /// </summary>
        /// <param name="chargeCodeId">The charge code id.</param>
        /// <returns></returns>
        public IJobCostingChargeCodeData GetChargeCode(Guid chargeCodeId)
        {
            Logger.Debug(x => x.Message("About to call database to fetch ChargeCode with ID: [{0}]", chargeCodeId));

            ChargeCodePoco chargeCodePoco;
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                // @0 is bound to chargeCodeId. FirstOrDefault yields null when no row matches.
                chargeCodePoco = database.FirstOrDefault<ChargeCodePoco>("WHERE ChargeCodeID = @0", chargeCodeId);
            }

            // A missing charge code is reported as null rather than as an exception, unlike
            // UpdateChargeCode.
            if (chargeCodePoco == null)
            {
                return null;
            }

            var chargeCodeData = new JobCostingChargeCodeData();

            Logger.Debug(x => x.Message("Mapping ChargeCodePoco to JobCostingChargeCodeData to return"));

            chargeCodeData.InjectFrom(chargeCodePoco);

            return chargeCodeData;
        }

        /// <summary>
        /// Adds the charge code.
        /// </summary>
        /// <param name="chargeCode">The charge code.</param>
        /// <returns></returns>
        public IJobCostingChargeCodeData AddChargeCode(IJobCostingChargeCodeData chargeCode)
        {
            // An empty id is replaced on the caller's own object before mapping. As a result, the
            // inserted row, the returned copy and the caller all share the same id.
            if (chargeCode.ChargeCodeId == Guid.Empty)
            {
                chargeCode.ChargeCodeId = GuidComb.NewComb();
            }

            var poco = new ChargeCodePoco();

            // Mapping must follow the id assignment above, or the poco would be inserted with an
            // empty id.
            poco.InjectFrom(chargeCode);

            Logger.Debug(x => x.Message("About to insert ChargeCode into the database with ID: [{0}]", chargeCode.ChargeCodeId));

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    database.Insert(poco);
                }

                Logger.Debug(x => x.Message("ChargeCode was successfully inserted"));

                var returnValue = new JobCostingChargeCodeData();

                // The result is copied from the caller's input, not from the inserted poco.
                returnValue.InjectFrom(chargeCode);

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to insert ChargeCode into the database with ID: [{0}]", chargeCode.ChargeCodeId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Updates the charge code.
        /// </summary>
        /// <param name="chargeCode">The charge code.</param>
        public void UpdateChargeCode(IJobCostingChargeCodeData chargeCode)
        {           
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    // SingleOrDefault returns null for no match and throws if more than one row
                    // has this id.
                    ChargeCodePoco poco = database.SingleOrDefault<ChargeCodePoco>("WHERE ChargeCodeID = @0", chargeCode.ChargeCodeId);

                    if (poco == null)
                    {
                        // This exception is thrown inside the try, so the catch below logs it and
                        // rethrows it to the caller.
                        throw new InvalidOperationException(string.Format("No Charge Code was found to update with ChargeCodeID: [{0}])", chargeCode.ChargeCodeId));
                    }
                   
                    // The caller's values overwrite the loaded row's matching properties, and
                    // Update then writes the row back by its key.
                    poco.InjectFrom(chargeCode);

                    Logger.Debug(x => x.Message("Charge Code was found with ChargeCodeID: [{0}], Updating database row.", chargeCode.ChargeCodeId));

                    database.Update(poco);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(String.Format("An unexpected exception occured when updating ChargeCode: [{0}]", chargeCode.ChargeCodeId)).Exception(ex));
                throw;
            }
        }

        #endregion

        #region ExchangeRate Methods

        public  IList<IJobCostingExchangeRateData> GetExchangeRates()
        {
           IList<IJobCostingExchangeRateData>  returnList = new List<IJobCostingExchangeRateData>();
            IEnumerable<ExchangeRatePoco> results;


            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                 // The LEFT JOIN keeps exchange rates that have no buying/selling rows. Each
                 // result row carries the columns of both tables, so a rate with three
                 // buying/selling rates comes back as three rows.
                 Sql sql = Sql.Builder
                .Append("SELECT JobCosting.ExchangeRate.*, JobCosting.ExchangeRateBuyingSellingRate.*")
                .Append("FROM JobCosting.ExchangeRate")
                .Append("LEFT JOIN JobCosting.ExchangeRateBuyingSellingRate on ExchangeRate.ExchangeRateId= ExchangeRateBuyingSellingRate.ExchangeRateId  ");

                // ExchangeRateRelator.MapIt receives each row's pair of pocos and decides how the
                // joined rows are folded into ExchangeRatePoco results.
                results =  database.Fetch<ExchangeRatePoco, ExchangeRateBuyingSellingRatePoco, ExchangeRatePoco>(new ExchangeRateRelator().MapIt, sql);
                
            }
           
            
            if (results != null)
            {
               
               foreach (var exchangeRatePoco in results)
               {
                   // Child pocos are copied into contract objects. The cast goes through object
                   // because InjectFrom returns object.
                   IList<IExchangeRateBuyingSellingRateData> buyingSellingRates =
                       exchangeRatePoco.ExchangeRateBuyingSellingRates.Select(
                           x => (object) new ExchangeRateBuyingSellingRateData().InjectFrom(x)).Cast<IExchangeRateBuyingSellingRateData>().ToList();
                   
                   IJobCostingExchangeRateData exchangeRate = new JobCostingExchangeRateData();
                   // Injection runs first, and the mapped child list is assigned after it, so the
                   // children set on the result are always the converted list.
                   exchangeRate.InjectFrom(exchangeRatePoco);
                   exchangeRate.ExchangeRateBuyingSellingRates = buyingSellingRates;
                    returnList.Add(exchangeRate);
               }
            }
          
            return returnList;
        }


        public IJobCostingExchangeRateData GetExchangeRate(Guid exchangeRateId)
        {
            IJobCostingExchangeRateData returnResult = null;
            ExchangeRatePoco result;

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                Sql sql = Sql.Builder
                    .Append("SELECT JobCosting.ExchangeRate.*, JobCosting.ExchangeRateBuyingSellingRate.*")
                    .Append("FROM JobCosting.ExchangeRate")
                    .Append("LEFT JOIN JobCosting.ExchangeRateBuyingSellingRate on ExchangeRate.ExchangeRateId= ExchangeRateBuyingSellingRate.ExchangeRateId  ")
                    .Append("WHERE JobCosting.ExchangeRate.ExchangeRateId =@0", exchangeRateId);

                // PetaPoco's Query is evaluated lazily. The FirstOrDefault below must therefore
                // run inside this using block, while the database is still open.
                IEnumerable<ExchangeRatePoco> results = database.Query<ExchangeRatePoco, ExchangeRateBuyingSellingRatePoco, ExchangeRatePoco>(
                        new ExchangeRateRelator().MapIt, sql);

                // Only the first folded rate is kept; the WHERE clause limits the rows to a single
                // ExchangeRateId.
                result = results == null ? null : results.FirstOrDefault();
            }


            if (result != null)
            {
                returnResult = new JobCostingExchangeRateData();

                IList<IExchangeRateBuyingSellingRateData> buyingSellingRates =
                    result.ExchangeRateBuyingSellingRates.Select(
                        x => (object) new ExchangeRateBuyingSellingRateData().InjectFrom(x)).Cast<IExchangeRateBuyingSellingRateData>().ToList();


                // Scalar properties are injected before the child list is assigned, so the
                // converted list is what the result ends up holding.
                returnResult.InjectFrom(result);

                returnResult.ExchangeRateBuyingSellingRates = buyingSellingRates;
            }

            // Null when no exchange rate has the given id.
            return returnResult;

        }


        public void UpdateExchangeRate(IJobCostingExchangeRateData exchangeRate)
        {

            // A new ExchangeRateImpl is built for every update, sharing this provider's database
            // source. The update logic itself lives in that class.
            var impl = new ExchangeRateImplementation.ExchangeRateImpl(m_DatabaseProvider);

            impl.UpdateExchangeRate(exchangeRate);
        }

        /// <summary>
        /// Like UpdateExchangeRate, this delegates to a fresh ExchangeRateImpl and returns whatever
        /// that object's AddExchangeRate produces.
        /// </summary>
        public IJobCostingExchangeRateData AddExchangeRate(IJobCostingExchangeRateData exchangeRate)
        {
            var impl = new ExchangeRateImplementation.ExchangeRateImpl(m_DatabaseProvider);

            return impl.AddExchangeRate(exchangeRate);

        }

        #endregion
    }
}
