/*
 * Stores VAT codes and their rates through a database from the injected provider, copying
 * interface data onto POCO records with ValueInjecter. AddVatCode inserts the code row and then
 * one row per rate, linked by the code's id. UpdateVatCode loads the existing row, overwrites it,
 * and then replaces every rate by deleting and reinserting. Both methods log any exception and
 * rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using CYRETIX.Common.Logging;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.VatCodeImplementation
{
    public class VatCodeImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// One logger is shared by all instances and is named after the declaring type found by
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public VatCodeImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public IJobCostingVatCodeData AddVatCode(IJobCostingVatCodeData vatCode)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // An empty id is replaced on the caller's object, so the returned vatCode
                    // carries the generated id that the rate rows use.
                    if (vatCode.VatCodeId == Guid.Empty)
                    {
                        vatCode.VatCodeId = GuidComb.NewComb();
                    }

                    var vatCodePoco = new VatCodePoco();
                    vatCodePoco.InjectFrom(vatCode);
                    database.Insert(vatCodePoco);
                    // Rates are inserted after the code row so their VatCodeId points at a stored
                    // code. The caller's list is replaced by fresh copies.
                    vatCode.VatCodeRates = AddVatCodeRates(database, vatCode.VatCodeRates, vatCode.VatCodeId);
                    return vatCode;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to insert vatcode into the database with code: [{0}]", vatCode.Code)
                    .Exception(ex));
                throw;
            }
        }

        private List<IJobCostingVatCodeRateData> AddVatCodeRates(IDatabase database, IList<IJobCostingVatCodeRateData> vatCodeRates, Guid vatCodeId)
        {
            var listOfVatCodeRateData = new List<IJobCostingVatCodeRateData>();
            // A null list yields an empty list, so the returned code never has null VatCodeRates
            // after an add.
            if (vatCodeRates == null)
            {
                return listOfVatCodeRateData;
            }

            foreach (var vatCodeRateData in vatCodeRates)
            {
                if (vatCodeRateData.VatCodeRateId == Guid.Empty)
                {
                    // This path uses a random Guid, while the code and update paths use GuidComb.
                    // The caller's rate object keeps the new id.
                    vatCodeRateData.VatCodeRateId = Guid.NewGuid();
                }

                var vatCodeRatePoco = new VatCodeRatePoco();
                vatCodeRatePoco.InjectFrom(vatCodeRateData);
                // This is set after InjectFrom, so the parent id overrides whatever VatCodeId the
                // rate carried.
                vatCodeRatePoco.VatCodeId = vatCodeId;
                database.Insert(vatCodeRatePoco);
                IJobCostingVatCodeRateData domainVatCodeRateData = new JobCostingVatCodeRateData();
                domainVatCodeRateData.InjectFrom(vatCodeRateData);
                listOfVatCodeRateData.Add(domainVatCodeRateData);
            }
            return listOfVatCodeRateData;
        }

        internal void UpdateVatCode(IJobCostingVatCodeData vatCodeData)
        {
            Logger.Debug(x => x.Message("Updating VAT Code with ID [{0}]", vatCodeData.VatCodeId));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // A missing row raises InvalidOperationException, which the catch below logs
                    // and rethrows.
                    var vatCodePoco = database.SingleOrDefault<VatCodePoco>("WHERE VatCodeID = @0", vatCodeData.VatCodeId);
                    if (vatCodePoco == null)
                    {
                        throw new InvalidOperationException(string.Format("No VAT Code was found to update with ID: [{0}])", vatCodeData.VatCodeId));
                    }

                    // Properties matching by name overwrite the loaded values before the update.
                    vatCodePoco.InjectFrom(vatCodeData);
                    database.Update(vatCodePoco);
                    UpdateVatCodeRates(database, vatCodeData);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when updating VatCode: [{0}]", vatCodeData.VatCodeId))
                    .Exception(ex));
                throw;
            }
        }

        private void UpdateVatCodeRates(IDatabase database, IJobCostingVatCodeData vatCodeData)
        {
            Logger.Debug(x => x.Message("Deleting VatCodeRate with VatCodeId [{0}]", vatCodeData.VatCodeId));
            // Clearing every stored rate first makes the input the full new set. For example, with
            // stored rates A and B, input A plus a rate with an empty id ends with A kept under
            // its own id, B removed, and the new rate given a comb id.
            database.Delete<VatCodeRatePoco>("WHERE VatCodeID = @0", vatCodeData.VatCodeId);
            foreach (IJobCostingVatCodeRateData vatCodeRateData in vatCodeData.VatCodeRates)
            {
                // The key is applied to the POCO only, so a rate with an empty id still has an
                // empty id on the caller's object.
                var primaryKey = vatCodeRateData.VatCodeRateId.Equals(Guid.Empty) ? GuidComb.NewComb() : vatCodeRateData.VatCodeRateId;
                // This writes the parent id back onto the caller's rate object before copying.
                vatCodeRateData.VatCodeId = vatCodeData.VatCodeId;
                var vatCodeRatePoco = new VatCodeRatePoco();
                vatCodeRatePoco.InjectFrom(vatCodeRateData);
                vatCodeRatePoco.VatCodeRateId = primaryKey;
                Logger.Debug(x => x.Message("Creating new VatCodeRate with ID [{0}]", primaryKey));
                database.Insert(vatCodeRatePoco);
            }
        }
    }
}
