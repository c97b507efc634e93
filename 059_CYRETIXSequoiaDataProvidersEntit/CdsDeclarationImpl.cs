/*
 * Finds the job header linked to a CDS declaration by joining job task status rows to their
 * declaration link rows. Each call opens a database from the injected provider and disposes it
 * after the single query.
 */
using PetaPoco;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    internal class CdsDeclarationImpl
    {
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly CYRETIX.Common.DataAccess.PetaPoco.IDatabaseProvider m_DatabaseProvider;
        internal CdsDeclarationImpl(CYRETIX.Common.DataAccess.PetaPoco.IDatabaseProvider databaseProvider)
        {
            this.m_DatabaseProvider = databaseProvider;
        }
        internal Guid? GetJobHeaderIdLinkedToCdsDeclaration(Guid cdsDeclarationId)
        {
            Logger.Debug(x => x.Message("Querying JobTaskStatus and JobTaskStatusCdsDeclaration to get JobHeaderID linked with CDS Declaration ID [{0}]", cdsDeclarationId));
            // Only task statuses with IsDeleted = 0 count. NOLOCK lets the read see uncommitted
            // rows. The declaration ID is bound as parameter @0, not spliced into the SQL text.
            var sql = Sql.Builder
                .Select("[JTS].[JobHeaderID]")
                .From("[Job].[JobTaskStatus] [JTS] WITH (NOLOCK)")
                .InnerJoin("[Job].[JobTaskStatusCdsDeclaration] [JTSCD] WITH (NOLOCK)")
                .On("[JTSCD].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                .Where("[JTS].[IsDeleted] = 0 AND [JTSCD].[CdsDeclarationID] = @0", cdsDeclarationId);

            Guid? jobHeaderId = null;
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // ExecuteScalar takes the first column of the first row, so with several matching
                // task statuses there is no ORDER BY to pick which JobHeaderID returns. When
                // nothing matches, the result is null.
                jobHeaderId = db.ExecuteScalar<Guid?>(sql);
            }

            return jobHeaderId;
        }
    }
}
