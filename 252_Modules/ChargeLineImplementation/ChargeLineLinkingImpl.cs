/*
 * Links one CDS declaration to a set of charge lines by writing rows into the JobCosting
 * CdsDeclarationChargeLine table. One database connection is opened and enlisted for the whole
 * batch. For each charge line, the code looks for an existing row with the same declaration and
 * charge line pair and inserts a row only where none is found, so repeat calls with overlapping
 * lists add no duplicate pairs. Any failure is logged with the declaration ID and then passed on
 * to the caller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ChargeLineImplementation
{
    class ChargeLineLinkingImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ChargeLineLinkingImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// An empty list opens the connection but inserts nothing. A null list throws as soon as
        /// the loop starts, and that exception goes through the catch below like any other.
        /// </summary>
        public void LinkCdsDeclarationToChargeLines(Guid cdsDeclarationId, IList<Guid> chargeLineIds)
        {
            m_Logger.Debug(x => x.Message(string.Format("Linking CDS Declaration with ID: [{0}] to ChargeLines", cdsDeclarationId)));
            try
            {
                // The database and the Enlist scope both wrap the whole loop, so every lookup and
                // insert for this call runs through the same dao.
                using (var dao = m_DatabaseProvider.GetDatabase())
                using (dao.Enlist())
                {

                    foreach (var chargeLineId in chargeLineIds)
                    {
                        m_Logger.Debug(x => x.Message(string.Format("Querying Database to get CDS Declaration ID [{0}] linked to ChargeLine ID: [{1}]", cdsDeclarationId, chargeLineId)));
                        var sqlStatement = Sql.Builder.From("[JobCosting].[CdsDeclarationChargeLine]")
                                         .Where("[CdsDeclarationID] = @0 AND [ChargeLineID] = @1", cdsDeclarationId, chargeLineId);
                        var link = dao.SingleOrDefault<CdsDeclarationChargeLinePoco>(sqlStatement);
                        // A matching row ends this iteration, so an existing pair never gets a
                        // second row.
                        if (link != null)
                        {
                            m_Logger.Debug(x => x.Message(string.Format("A link already exists in the database between DeclarationId [{0}] linked to ChargeLineId: [{1}]", cdsDeclarationId, chargeLineId)));
                            continue;
                        }

                        // Each new row gets its own key from GuidComb.NewComb, and the declaration
                        // and charge line IDs are stored exactly as passed in.
                        var cdsChargeLinePoco = new CdsDeclarationChargeLinePoco{
                                                    CdsDeclarationChargeLineId = GuidComb.NewComb(),
                                                    CdsDeclarationId = cdsDeclarationId,
                                                    ChargeLineId = chargeLineId
                                                    };

                        m_Logger.Debug(x => x.Message(string.Format("Linking Declaration with ID [{0}] to ChargeLine ID: [{1}]", cdsDeclarationId, chargeLineId)));
                        dao.Insert(cdsChargeLinePoco);

                    }

                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("An Unexpected error occured whilst linking Declaration with ID: [{0}] to ChargeLines", cdsDeclarationId)).Exception(ex));
                // The bare throw rethrows the original exception with its stack trace intact after
                // logging, so callers still see the failure.
                throw;
            }

        }
    }
}
