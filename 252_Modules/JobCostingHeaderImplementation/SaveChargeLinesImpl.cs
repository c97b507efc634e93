/*
 * Saves a batch of charge lines with each line's optional sale and accrual, inserting or updating
 * each record by its id. All lines share one database and one Enlist scope, and the first
 * exception is logged and rethrown, so the remaining lines are not processed. A record without an
 * id gets a new comb id written back onto the passed object; one with an id is updated if found
 * and otherwise inserted under that id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation
{
    internal class SaveChargeLinesImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        public SaveChargeLinesImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }


        public void SaveChargeLines(IList<IChargeLineData> chargeLines)
        {
            // A null or empty list returns before any database is opened, so nothing is logged.
            if(chargeLines == null || !chargeLines.Any())
            {
                return;
            }

            try
            {
                using(var database = m_DatabaseProvider.GetDatabase())
                {
                    using(database.Enlist())
                    {
                        foreach(var chargeLine in chargeLines)
                        {
                            SaveChargeLine(chargeLine, database);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when Saving ChargeLines").Exception(ex));
                throw;
            }
        }


        private void SaveChargeLine(IChargeLineData chargeLine, IDatabase database)
        {
            // Must run first: for a new line it sets chargeLine.ChargeLineId, which the next two
            // calls read.
            SaveChargeLineRecord(chargeLine, database);
            SaveSale(chargeLine.ChargeLineId, chargeLine.SaleData, database);
            SaveAccrual(chargeLine.ChargeLineId, chargeLine.AccrualData, database);
        }


        private void SaveChargeLineRecord(IChargeLineData chargeLine, IDatabase database)
        {
            ChargeLinePoco domainObject = null;

            //If chargeLine has no guid, then it should be new, else get record from DB
            if(chargeLine.ChargeLineId == Guid.Empty)
            {
                chargeLine.ChargeLineId = GuidComb.NewComb();
            }
            else
            {
                // A non-empty id that matches no row leaves domainObject null, so the line is
                // inserted under the caller's id; for example, an id X absent from the table
                // becomes a new row with key X rather than an error.
                domainObject = database.SingleOrDefault<ChargeLinePoco>("WHERE [ChargeLineID] = @0", chargeLine.ChargeLineId);
            }

            if(domainObject != null) //existing
            {
                domainObject.InjectFrom(chargeLine);
                database.Update(domainObject);
            }
            else //new
            {
                domainObject = new ChargeLinePoco();
                domainObject.InjectFrom(chargeLine);
                database.Insert(domainObject);
            }
        }


        /// <summary>
        /// Does nothing when saleData is null. The chargeLineId argument is applied only on insert,
        /// set after InjectFrom so it wins over any injected value; an update takes its values from
        /// saleData alone.
        /// </summary>
        private void SaveSale(Guid chargeLineId, ISaleData saleData, IDatabase database)
        {
            // There's no Sale data to save, so return.
            if(saleData == null)
            {
                return;
            }

            SalePoco domainObject = null;

            //If sale has no guid, then it should be new, else get record from DB
            if(saleData.SaleId == Guid.Empty)
            {
                saleData.SaleId = GuidComb.NewComb();
            }
            else
            {
                domainObject = database.SingleOrDefault<SalePoco>("WHERE [SaleID] = @0", saleData.SaleId);
            }

            if(domainObject != null) //existing
            {
                domainObject.InjectFrom(saleData);
                database.Update(domainObject);
            }
            else //new
            {
                domainObject = new SalePoco();
                domainObject.InjectFrom(saleData);
                domainObject.ChargeLineId = chargeLineId;
                database.Insert(domainObject);
            }
        }


        /// <summary>
        /// Follows the same rules as SaveSale: null skips, an empty AccrualId gets a new comb id
        /// written back to accrualData, and the chargeLineId argument is only set when a new row is
        /// inserted.
        /// </summary>
        private void SaveAccrual(Guid chargeLineId, IAccrualData accrualData, IDatabase database)
        {
            // There's no Accrual data to save, so return.
            if(accrualData == null)
            {
                return;
            }

            AccrualPoco domainObject = null;

            //If accrual has no guid, then it should be new, else get record from DB
            if(accrualData.AccrualId == Guid.Empty)
            {
                accrualData.AccrualId = GuidComb.NewComb();
            }
            else
            {
                domainObject = database.SingleOrDefault<AccrualPoco>("WHERE [AccrualID] = @0", accrualData.AccrualId);
            }

            if(domainObject != null) //existing
            {
                domainObject.InjectFrom(accrualData);
                database.Update(domainObject);
            }
            else //new
            {
                domainObject = new AccrualPoco();
                domainObject.InjectFrom(accrualData);
                domainObject.ChargeLineId = chargeLineId;
                database.Insert(domainObject);
            }
        }
    }
}
