/*
 * Reads, creates and updates CFSP frontier, supplementary and orphaned supplementary summary
 * records for the declaration data provider. Each method gets a manager from
 * GetPersistenceManager, finds its entity with an RdbQuery or primary key, and treats an
 * IsNullEntity result as not found. The write methods copy fields from the domain interface onto
 * the entity and call SaveChanges, logging and rethrowing any PersistenceManagerSaveException. A
 * supplementary summary can only be created once the frontier summary it points to exists, and
 * creating one removes any orphaned summary held for the same declaration in the same save.
 * GetFrontierDeclaration picks the frontier declaration for a UCR and serves
 * GetFrontierSummaryForSupplementaryDeclaration.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.Declaration.DevForce;

using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;

using CYRETIX.Sequoia.Common.Domain.Validation;
using System.Diagnostics;
using System.Transactions;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public partial class DeclarationDataProvider : IDeclarationDataProviderDevForce
    {
        #region IDeclarationDataProviderDevForce Members

        /// <summary>
        /// Finds the orphaned summary by its declaration ID rather than by a summary ID, overwrites
        /// five fields and saves; unlike the other update methods it throws, rather than returning
        /// null, when nothing is found.
        /// </summary>
        public void UpdateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary domainObject)
        {
            // Both IDs are checked before any query, so an empty Guid never reaches the lookup.
            if (domainObject.Id == Guid.Empty)
                throw new InvalidOperationException("Declaration ID not specified");
            if (domainObject.AuthorisedTraderId == Guid.Empty)
                throw new InvalidOperationException("Authorised trader ID not specified");

            var manager = GetPersistenceManager();
            // GetEntity yields a single entity, so one orphaned summary per declaration is
            // expected.
            var summaryQuery = new RdbQuery(typeof(CfspOrphanedSupplementarySummary), CfspOrphanedSupplementarySummaryDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, domainObject.Id);
            var summary = manager.GetEntity<CfspOrphanedSupplementarySummary>(summaryQuery);
            if (summary.IsNullEntity)
                throw new InvalidOperationException(String.Format("Unable to update - Record does not exists with declaration ID {0}", domainObject.Id));

            // The domain ReportingDueTime is stored in the entity's ReportingDueDate column.
            summary.ReportingDueDate = domainObject.ReportingDueTime;
            summary.ReportingAcceptanceDate = domainObject.ReportingAcceptanceDate;
            summary.AuthorisedTraderID = domainObject.AuthorisedTraderId;
            summary.FsdDeclarationID = domainObject.FsdDeclarationId;
            summary.BranchReferenceCode = domainObject.BranchReferenceCode;

            try
            {
                // Only PersistenceManagerSaveException is caught; it is logged with the
                // declaration ID and rethrown with throw, which keeps the original stack trace.
                manager.SaveChanges();
            }
            catch (PersistenceManagerSaveException saveException)
            {
                m_Logger.Error(x => x.Message("Save Failed creating CFSPOrphanedSupplementarySummry id {0}", domainObject.Id).Exception(saveException));
                throw;
            }
        }
        /// <summary>
        /// Returns the first non-deleted declaration carrying the given UCR that passes the item
        /// and CPC checks below, or null when none does. Subqueries match the UCR on the SAD header
        /// and on the offline import, and the Or operator combines them so either one can supply
        /// the match.
        /// </summary>
        private static Declaration GetFrontierDeclaration(string declarationUcr, PersistenceManager manager)
        {
            var query = new RdbQuery(typeof(Declaration), DeclarationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            query.AddSubquery(EntityRelations.Declaration_SadHeader).AddClause(SadHeaderDataRow.DeclarationUcrEntityColumn, EntityQueryOp.EQ, declarationUcr);
            query.AddSubquery(EntityRelations.Declaration_OfflineImport).AddClause(OfflineImportDataRow.DeclarationUcrEntityColumn, EntityQueryOp.EQ, declarationUcr);
            query.AddOperator(EntityBooleanOp.Or);

            var declarations = manager.GetEntities<Declaration>(query);
            Declaration qualifiedDeclaration = null;
            // Declarations are taken in the order GetEntities returns them, and the loop stops at
            // the first one that qualifies.
            foreach (Declaration declarationToEvaluate in declarations)
            {
                // A non-OLI declaration whose SAD header has no items is skipped, since its CPC
                // code below would come from its first item.
                if (DeclarationHasNoItems(declarationToEvaluate) && declarationToEvaluate.DeclarationType != DeclarationTypeDataRow.OLI(declarationToEvaluate.PersistenceManager))
                    continue;

                // An OLI declaration takes the CPC code stored on its offline import; any other
                // takes the customs procedure code of its first SAD item only.
                string cpcCode = declarationToEvaluate.DeclarationType == DeclarationTypeDataRow.OLI(manager)
                ? declarationToEvaluate.OfflineImport.CpcCode
                : declarationToEvaluate.SadHeader.Items.First().CustomsProcedureCode;

                var cpcQuery = new RdbQuery(typeof(Cpc), CpcDataRow.CodeEntityColumn, EntityQueryOp.EQ, cpcCode);
                var cpc = manager.GetEntity<Cpc>(cpcQuery);
                // An SFD declaration qualifies whatever its CPC; any other qualifies only when its
                // CPC requires SDI. For example, a non-SFD declaration whose CPC has IsSdiRequired
                // false is passed over and the next candidate is tried.
                if (declarationToEvaluate.DeclarationType != DeclarationTypeDataRow.SFD(manager) && !cpc.IsSdiRequired)
                    continue;
                qualifiedDeclaration = declarationToEvaluate;
                break;

            }
            return qualifiedDeclaration;
        }

        /// <summary>
        /// True when the SAD header holds zero items; GetFrontierDeclaration uses it to skip
        /// declarations with no item to take a CPC code from.
        /// </summary>
        private static bool DeclarationHasNoItems(Declaration declarationToEvaluate)
        {
            return declarationToEvaluate.SadHeader.Items.Count == 0;
        }
        #endregion

        /// <summary>
        /// Looks the frontier summary up by its declaration ID and returns null when there is none;
        /// the domain object is keyed by the summary's own ID, and its DeclarationId is set from
        /// the entity.
        /// </summary>
        public ICfspDeclarationFrontierSummary GetCfspDeclarationFrontierSummary(Guid declarationId)
        {
            var manager = GetPersistenceManager();
            var query = new RdbQuery(typeof(CfspFrontierSummary), CfspFrontierSummaryDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);
            var cfspSummary = manager.GetEntity<CfspFrontierSummary>(query);
            if (cfspSummary.IsNullEntity)
                return null;

            var cfspDeclarationSummary = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspDeclarationFrontierSummary>(cfspSummary.CfspFrontierSummaryID);
            cfspDeclarationSummary.AuthorisedTraderId = cfspSummary.AuthorisedTraderID;
            cfspDeclarationSummary.DeclarationId = cfspSummary.DeclarationID;
            cfspDeclarationSummary.TaxPointDate = cfspSummary.TaxPointDate;
            cfspDeclarationSummary.IsdDueReportedOnFsdId = cfspSummary.IsdDueReportedOnFsdID;
            cfspDeclarationSummary.BranchReferenceCode = cfspSummary.BranchReferenceCode;

            return cfspDeclarationSummary;
        }

        /// <summary>
        /// Finds the summary by the domain object's Id, which is the summary's own key, not the
        /// declaration ID the getter above uses, and returns null when it is missing. DeclarationID
        /// is not copied, so the summary stays tied to its declaration, and the caller's object is
        /// returned as passed in.
        /// </summary>
        public ICfspDeclarationFrontierSummary UpdateCfspDeclarationFrontierSummary(ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary)
        {
            var manager = GetPersistenceManager();
            var query = new RdbQuery(typeof(CfspFrontierSummary), CfspFrontierSummaryDataRow.CfspFrontierSummaryIDEntityColumn, EntityQueryOp.EQ, cfspDeclarationFrontierSummary.Id);
            var cfspSummary = manager.GetEntity<CfspFrontierSummary>(query);
            if (cfspSummary.IsNullEntity)
                return null;

            cfspSummary.AuthorisedTraderID = cfspDeclarationFrontierSummary.AuthorisedTraderId;
            cfspSummary.TaxPointDate = cfspDeclarationFrontierSummary.TaxPointDate;
            cfspSummary.IsdDueReportedOnFsdID = cfspDeclarationFrontierSummary.IsdDueReportedOnFsdId;
            cfspSummary.BranchReferenceCode = cfspDeclarationFrontierSummary.BranchReferenceCode;

            try
            {
                manager.SaveChanges();
            }
            catch (PersistenceManagerSaveException saveException)
            {
                m_Logger.Error(x => x.Message("Save Failed creating CFSPFrontierSummry id {0}", cfspSummary.CfspFrontierSummaryID).Exception(saveException));
                throw;
            }
            return cfspDeclarationFrontierSummary;
        }

        /// <summary>
        /// Returns null when the declaration doesn't exist, but throws when the frontier summary
        /// named by CfspFrontierSummaryId doesn't, so a supplementary summary is never saved
        /// without its frontier link.
        /// </summary>
        public ICfspSupplementarySummary CreateCfspSupplementarySummary(ICfspSupplementarySummary cfspSupplementarySummary)
        {
            var manager = GetPersistenceManager();
            var declaration = RetrieveDeclarationById(cfspSupplementarySummary.DeclarationId, manager);
            if (declaration.IsNullEntity)
                return null;

            // Looked up by primary key, so CfspFrontierSummaryId must be the frontier summary's
            // own ID.
            var frontierSummary = manager.GetEntity<CfspFrontierSummary>(new PrimaryKey(typeof(CfspFrontierSummary), cfspSupplementarySummary.CfspFrontierSummaryId));
            if (frontierSummary.IsNullEntity)
            {
                m_Logger.Debug(x => x.Message(String.Format("Failed to find CFSP Frontier Summary to relate the CFSP Supplementary Summary with. Supp Dec ID [{0}]", cfspSupplementarySummary.DeclarationId)));
                throw new InvalidOperationException("Cannot find related CFSP Frontier Declaration to relate this Supplementary Declaration with");
            }

            m_Logger.Debug(x => x.Message("Attempting to get an orphaned supplementary summary for id {0}", cfspSupplementarySummary.DeclarationId));
            // check if supplementary summary already exists as an orphaned supplementary summary
            var query = new RdbQuery(typeof(CfspOrphanedSupplementarySummary), CfspOrphanedSupplementarySummaryDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, cfspSupplementarySummary.DeclarationId);
            // An orphaned summary held for this declaration gives way to the supplementary summary
            // created below.
            var orphanedSummary = manager.GetEntity<CfspOrphanedSupplementarySummary>(query);
            if (!orphanedSummary.IsNullEntity)
            {
                m_Logger.Debug(x => x.Message("Orphaned supplementary summary for id {0} found", cfspSupplementarySummary.DeclarationId));
                m_Logger.Debug(x => x.Message("Deleting Orphaned supplementary summary id {0}", orphanedSummary.CfspOrphanedSupplementarySummaryID));
                // The deletion is written by the same SaveChanges call below that stores the new
                // summary.
                orphanedSummary.Delete();
            }

            // The new summary is created for the declaration itself; the frontier link and
            // reporting fields are set on it next.
            var declarationSummary = CfspSupplementarySummary.Create(declaration);


            declarationSummary.CfspFrontierSummary = frontierSummary;
            declarationSummary.ReportingAcceptanceDate = cfspSupplementarySummary.ReportingAcceptanceDate;
            declarationSummary.ReportingDueDate = cfspSupplementarySummary.ReportingDueTime;
            declarationSummary.BranchReferenceCode = cfspSupplementarySummary.BranchReferenceCode;

            try
            {
                manager.SaveChanges();
            }
            catch (PersistenceManagerSaveException saveException)
            {
                m_Logger.Error(x => x.Message("Save Failed saving CFSPSupplementarySummry id {0}", declarationSummary.CfspSupplementarySummaryID).Exception(saveException));
                throw;
            }
            // The new summary's ID is copied onto the caller's object only after a successful
            // save, so a failed save leaves Id unchanged.
            cfspSupplementarySummary.Id = declarationSummary.CfspSupplementarySummaryID;
            return cfspSupplementarySummary;
        }

        /// <summary>
        /// Finds the summary by its own ID and returns null when it is missing; only the two
        /// reporting dates and the branch reference code change, and the declaration and frontier
        /// links stay as stored.
        /// </summary>
        public ICfspSupplementarySummary UpdateCfspSupplementarySummary(ICfspSupplementarySummary cfspSupplementarySummary)
        {
            var manager = GetPersistenceManager();
            var query = new RdbQuery(typeof(CfspSupplementarySummary), CfspSupplementarySummaryDataRow.CfspSupplementarySummaryIDEntityColumn, EntityQueryOp.EQ, cfspSupplementarySummary.Id);
            var summary = manager.GetEntity<CfspSupplementarySummary>(query);
            if (summary.IsNullEntity)
                return null;

            summary.ReportingDueDate = cfspSupplementarySummary.ReportingDueTime;
            summary.ReportingAcceptanceDate = cfspSupplementarySummary.ReportingAcceptanceDate;
            summary.BranchReferenceCode = cfspSupplementarySummary.BranchReferenceCode;
            try
            {
                manager.SaveChanges();
            }
            catch (PersistenceManagerSaveException saveException)
            {
                m_Logger.Error(x => x.Message("Save Failed saving CFSPSupplementarySummry id {0}", summary.CfspSupplementarySummaryID).Exception(saveException));
                throw;
            }
            return cfspSupplementarySummary;
        }
    }
}
