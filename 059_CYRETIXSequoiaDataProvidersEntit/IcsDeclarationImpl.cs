/*
 * Looks up records linked to one ICS declaration id through two separate queries built with
 * PetaPoco's SQL builder. One finds the job header reached through the job task status link table,
 * and the other lists CDS declaration ids from the CDS/ICS link table. Each method gets its own
 * database from the injected provider and disposes it when the query ends, so no connection state
 * carries between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    internal class IcsDeclarationImpl
    {
        /// <summary>
        /// The logger is keyed to the declaring type of this static initializer, which is this
        /// class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;

        internal IcsDeclarationImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }
        
        /// <summary>
        /// Returns null when no non-deleted task status is linked. If several rows match, only the
        /// first row's value is returned, and with no ORDER BY that row is not fixed.
        /// </summary>
        internal Guid? GetJobHeaderIdLinkedToIcsDeclaration(Guid icsDeclarationId)
        {
            Logger.Debug(x => x.Message(string.Format("Querying JobTaskStatus and JobTaskStatusIcsDeclaration to get JobHeaderID linked with Ics Declaration ID [{0}]", icsDeclarationId)));

            var sql = Sql.Builder
                     .Select("[JTS].[JobHeaderID]")
                     .From("[Job].[JobTaskStatus] [JTS] WITH (NOLOCK)")
                     .InnerJoin("[Job].[JobTaskStatusIcsDeclaration] [JTSID] WITH (NOLOCK)")
                     .On("[JTSID].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                     .Where("[JTS].[IsDeleted] = 0 AND [JTSID].[IcsDeclarationID] = @0", icsDeclarationId);

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return database.ExecuteScalar<Guid?>(sql);
            }
        }

        internal IList<Guid> GetCdsDeclarationLinkedToIcsDeclaration(Guid icsDeclarationId)
        {
            Logger.Debug(x => x.Message(string.Format("Querying [System].[CdsDeclarationIcsDeclaration] to get Cds Declaration ID linked with Ics Declaration ID [{0}]", icsDeclarationId)));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    var sql = Sql.Builder
                                 .Select("[CDID].[CdsDeclarationID]")
                                 .From("[System].[CdsDeclarationIcsDeclaration] [CDID] WITH (NOLOCK)")
                                 .Where("[CDID].[IcsDeclarationID] = @0", icsDeclarationId);

                    var pocos = database.Fetch<CdsDeclarationIcsDeclarationPoco>(sql);

                    // A missing or empty result is turned into an empty list below, so callers
                    // never receive null.
                    if (pocos != null && pocos.Any())
                    {
                        // Duplicate ids in the link table are kept, not merged.
                        return pocos.Select(poco => poco.CdsDeclarationId).ToList();
                    }

                    Logger.Debug(x => x.Message("No CDS Declarations found linked to ICS Declaration ID: [{0}]", icsDeclarationId));

                    return new List<Guid>();
                }
            }
        }
    }
}
