/*
 * Creates, updates and deletes offline import declarations, and creates or reads CFSP frontier
 * summaries, supplementary summaries and reporting periods. An offline import is an OfflineImport
 * entity joined to a Declaration. Lookups by declaration ID go through
 * GetOfflineImportFromDeclarationId, which skips declarations flagged deleted, so a deleted one
 * makes an update throw and a delete return without change. The public offline import methods log
 * and rethrow any exception, so a save failure is logged twice, once beside SaveChanges and once
 * by the outer catch. Domain objects are filled with InjectFrom plus hand copies of properties
 * whose names differ between entity and domain.
 */
#region Using Directives

using System;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Sequoia.DataProvider.Contracts;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;

#endregion

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public partial class DeclarationDataProvider : IDeclarationDataProviderDevForce
    {

        #region "LEGACY" - Methods not re-factored
        /// <summary>
        /// Creates an offline import declaration (its Declaration and OfflineImport records) of the given sub type.
        /// </summary>
        /// <param name="declarationToCreate"></param>
        /// <returns>The created declaration, read back from the new records.</returns>
        public IOfflineImportDeclaration CreateOfflineImportDeclaration(IOfflineImportDeclaration declarationToCreate)
        {
            // The outer try logs any failure with the UCR, including the missing-type exception
            // below, and rethrows it unchanged.
            try
            {
                m_Logger.Debug(x => x.Message("Request to create an OfflineImport with Ducr [{0}] and Ducr Part [{1}]",
                               declarationToCreate.DeclarationUcr, declarationToCreate.DeclarationUcrPartNumber));

                var manager = GetPersistenceManager();
                // The sub type is fetched by primary key so OfflineImport.Create can be handed the
                // entity; an unknown ID throws before anything is created.
                var declarationSubType = manager.GetEntity<DeclarationType>(new PrimaryKey(typeof(DeclarationType), declarationToCreate.DeclarationSubTypeId));
                if (declarationSubType.IsNullEntity)
                    throw new InvalidOperationException(string.Format(
                        "Declaration type [{0}] does not exist", declarationToCreate.DeclarationSubTypeId));

                // The created offline import comes with a Declaration, since CreatedBy and
                // CreatedOn are set on it next.
                var newBusinessObject = OfflineImport.Create(declarationSubType);
                newBusinessObject.InjectFrom(declarationToCreate);
                // Set after InjectFrom because the names differ from the domain ones, such as
                // AuthorisedTraderId against AuthorisedTraderID and WarehousePremisesId against
                // WarehousePremesisID, so InjectFrom leaves them unset.
                newBusinessObject.AuthorisedTraderID = declarationToCreate.AuthorisedTraderId;
                newBusinessObject.WarehousePremesisID = declarationToCreate.WarehousePremisesId;
                newBusinessObject.WarehouseSiteID = declarationToCreate.WarehouseSiteId;
                newBusinessObject.Declaration.CreatedBy = declarationToCreate.CreatedBy;
                // The declaration's CreatedOn comes from the server's local clock, not from the
                // incoming object.
                newBusinessObject.Declaration.CreatedOn = DateTime.Now;

                try
                {
                    manager.SaveChanges();
                }
                catch (PersistenceManagerSaveException saveException)
                {
                    m_Logger.Error(s => s.Message("Save failed when creating OfflineImport {0}",
                                                  newBusinessObject.OfflineImportID).Exception(saveException));
                    throw;
                }
                // The result is mapped from the saved entity, so it reflects the stored records
                // rather than the input object.
                return GetMappedOfflineImportDomainObject(newBusinessObject);
            }
            catch (Exception ex)
            {
                m_Logger.Error(s => s.Message("Unexpected error when creating an OfflineImport record with Ducr [{0}]",
                            declarationToCreate.DeclarationUcr).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Updates everything EXCEPT the declaration Movement.
        /// Expects to be updating an already existing offline import declaration.
        /// </summary>
        /// <param name="declarationToUpdate"></param>
        /// <returns></returns>
        public IOfflineImportDeclaration UpdateOfflineImportDeclaration(IOfflineImportDeclaration declarationToUpdate)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to update existing OfflineImport with Declaration ID [{0}]",
                               declarationToUpdate.Id));

                // Finds the live offline import for the declaration ID; a declaration flagged
                // deleted is not found.
                var existingBusinessObject = GetOfflineImportFromDeclarationId(declarationToUpdate.Id);

                //We will explicitly call SaveChanges now
                existingBusinessObject.PersistenceManager.DefaultSaveOptions.IsTransactional = false;

                // A missing or deleted record ends the update with an exception, which the outer
                // catch logs again.
                if (existingBusinessObject.IsNullEntity)
                    throw new InvalidOperationException(string.Format(
                        "OfflineImport record with Declaration ID [{0}] does not exist",
                        declarationToUpdate.Id));

                //do changes on already existing record, saveChanges and de-reference back in domain

                existingBusinessObject.Declaration.ModifiedBy = declarationToUpdate.ModifiedBy;
                // Local time; the same value is copied back to the caller's object after the save.
                existingBusinessObject.Declaration.ModifiedOn = DateTime.Now;

                //automatically sets all properties of a given declaration to the existing business object retrieved above
                existingBusinessObject.InjectFrom(declarationToUpdate);

                //there are a number of FK relationships
                existingBusinessObject.AuthorisedTraderID = declarationToUpdate.AuthorisedTraderId;
                // Copied by hand because the entity names these WarehousePremesisID and
                // WarehouseSiteID while the domain uses WarehousePremisesId and WarehouseSiteId,
                // which InjectFrom doesn't pair.
                existingBusinessObject.WarehousePremesisID = declarationToUpdate.WarehousePremisesId;
                existingBusinessObject.WarehouseSiteID = declarationToUpdate.WarehouseSiteId;
                // Unlike creation, where the sub type is fixed through OfflineImport.Create, an
                // update can move the record to another sub type by ID.
                existingBusinessObject.DeclarationSubTypeID = declarationToUpdate.DeclarationSubTypeId;

                m_Logger.Debug(x => x.Message("Saving changes..."));

                try
                {
                    // Saved through the manager that loaded the record, so it covers the offline
                    // import and its Declaration changes.
                    existingBusinessObject.PersistenceManager.SaveChanges();
                }
                catch (PersistenceManagerSaveException saveException)
                {
                    m_Logger.Error(s => s.Message("Save filed when updating OfflineImport for id {0}",
                                                          existingBusinessObject.OfflineImportID).Exception(saveException));
                    throw;
                }
                // Only ModifiedOn is written back; every other field returned is what the caller
                // passed in.
                declarationToUpdate.ModifiedOn = existingBusinessObject.Declaration.ModifiedOn;

                return declarationToUpdate;
            }
            catch (Exception ex)
            {
                m_Logger.Error(s => s.Message("Unexpected error when updating an OfflineImport record with Declaration ID [{0}]",
                            declarationToUpdate.Id).Exception(ex));
                throw;
            }
        }
        /// <summary>
        /// Uses its own manager; the subquery on the Declaration_OfflineImport relation requires
        /// the declaration to match the ID and to have IsDeleted false. Callers test the result
        /// with IsNullEntity for the no-match case.
        /// </summary>
        private OfflineImport GetOfflineImportFromDeclarationId(Guid declarationId)
        {
            var manager = GetPersistenceManager();
            var query = new RdbQuery(typeof(OfflineImport));

            var subQuery = query.AddSubquery(EntityRelations.Declaration_OfflineImport);
            subQuery.AddClause(DeclarationDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);
            subQuery.AddClause(DeclarationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);

            return manager.GetEntity<OfflineImport>(query);
        }

        /// <summary>
        /// Deletes an offline import declaration, using the declaration properties to get the ID
        /// </summary>
        /// <param name="declarationToDelete"></param>
        public void DeleteOfflineImportDeclaration(IOfflineImportDeclaration declarationToDelete)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to delete OfflineImport record with ID [{0}]",
                               declarationToDelete.Id));
                // Passes the caller's ModifiedBy so the flagged declaration records who removed
                // it.
                DoDeleteOfflineImportDeclaration(declarationToDelete.Id, declarationToDelete.ModifiedBy);
            }
            catch (Exception ex)
            {
                m_Logger.Error(s => s.Message("Unexpected error when deleting an OfflineImport record with ID [{0}]",
                    declarationToDelete.Id).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Deletes an offline import declaration, taking the declaration ID explicitly as a parameter.
        /// </summary>
        /// <param name="offlineImportDeclarationIdToDelete"></param>
        public void DeleteOfflineImportDeclaration(Guid offlineImportDeclarationIdToDelete)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to delete OfflineImport record with ID [{0}]",
                               offlineImportDeclarationIdToDelete));
                // No user is available here, so null keeps the declaration's existing ModifiedBy.
                DoDeleteOfflineImportDeclaration(offlineImportDeclarationIdToDelete, null);
            }
            catch (Exception ex)
            {
                m_Logger.Error(s => s.Message("Unexpected error when deleting an OfflineImport record with ID [{0}]",
                    offlineImportDeclarationIdToDelete).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Creates a CFSP frontier summary (<see cref="CfspFrontierSummary"/>) for the declaration it refers to,
        /// known at the domain level as ICfspDeclarationFrontierSummary.
        /// </summary>
        /// <param name="cfspDeclarationFrontierSummary"></param>
        public ICfspDeclarationFrontierSummary CreateCfspDeclarationFrontierSummary(ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary)
        {
            // Returns null without saving when the declaration ID is empty or names no
            // declaration; otherwise creates the summary for that declaration and maps the saved
            // entity back.
            var manager = GetPersistenceManager();

            if (cfspDeclarationFrontierSummary.DeclarationId == Guid.Empty)
                return null;

            var declaration = RetrieveDeclarationById(cfspDeclarationFrontierSummary.DeclarationId, manager);

            if (declaration.IsNullEntity)
                return null;

            // Four values come from the caller; the declaration link comes from Create.
            var cfspFrontierSummary = CfspFrontierSummary.Create(declaration);
            cfspFrontierSummary.AuthorisedTraderID = cfspDeclarationFrontierSummary.AuthorisedTraderId;
            cfspFrontierSummary.TaxPointDate = cfspDeclarationFrontierSummary.TaxPointDate;
            cfspFrontierSummary.IsdDueReportedOnFsdID = cfspDeclarationFrontierSummary.IsdDueReportedOnFsdId;
            cfspFrontierSummary.BranchReferenceCode = cfspDeclarationFrontierSummary.BranchReferenceCode;

            //save changes
            try
            {
                manager.SaveChanges();
            }
            catch (PersistenceManagerSaveException saveException)
            {
                m_Logger.Error(s => s.Message("Error creating CFSPDeclarationFrontierSummary for ID {0}",
                    cfspFrontierSummary.CfspFrontierSummaryID).Exception(saveException));

                throw;
            }

            //create the domain entities
            var result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspDeclarationFrontierSummary>();
            // InjectFrom copies same-named properties such as TaxPointDate and
            // BranchReferenceCode; the ID-suffixed ones are copied by hand.
            result.InjectFrom(cfspFrontierSummary);
            result.AuthorisedTraderId = cfspFrontierSummary.AuthorisedTraderID;
            result.IsdDueReportedOnFsdId = cfspFrontierSummary.IsdDueReportedOnFsdID;
            return result;
        }

        public ICfspSupplementarySummary GetSupplementarySummaryFromDeclaration(Guid declarationid)
        {
            var manager = GetPersistenceManager();

            var query = new RdbQuery(typeof(Declaration), DeclarationDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationid);
            // The span fetches the supplementary summary together with the declaration, for the
            // checks and mapping below.
            query.AddSpan(EntityRelations.Declaration_CfspSupplementarySummary);
            var dec = manager.GetEntity<Declaration>(query);

            if (dec.IsNullEntity)
                return null;

            // A declaration with no supplementary summary gives null, the same as a missing
            // declaration.
            if (dec.CfspSupplementarySummary.IsNullEntity)
                return null;

            var supplementaryReport = dec.CfspSupplementarySummary;

            var result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspSupplementarySummary>(supplementaryReport.CfspSupplementarySummaryID);
            result.DeclarationId = supplementaryReport.DeclarationID;
            result.CfspFrontierSummaryId = supplementaryReport.CfspFrontierSummaryID;
            // The entity's ReportingDueDate is exposed as ReportingDueTime on the domain object.
            result.ReportingDueTime = supplementaryReport.ReportingDueDate;
            result.ReportingAcceptanceDate = supplementaryReport.ReportingAcceptanceDate;
            result.BranchReferenceCode = supplementaryReport.BranchReferenceCode;

            return result;
        }

        /// <summary>
        /// Throws when the supplementary declaration doesn't exist, but returns null when no
        /// frontier declaration qualifies for its UCR or the frontier declaration has no summary.
        /// </summary>
        public ICfspDeclarationFrontierSummary GetFrontierSummaryForSupplementaryDeclaration(Guid supplementaryDeclarationId)
        {
            var manager = GetPersistenceManager();

            var supplementaryDeclaration = manager.GetEntity<Declaration>(new PrimaryKey(typeof(Declaration), supplementaryDeclarationId));

            if (supplementaryDeclaration.IsNullEntity)
                throw new InvalidOperationException(
                     string.Format("Declaration with ID [{0}] does not exist",  supplementaryDeclarationId));

            // Ensure that we work out the frontier UCR properly:
            // it either comes from the OLI or the SAD.
            var frontierDeclaration = GetFrontierDeclaration(supplementaryDeclaration.DeclarationType == DeclarationTypeDataRow.OLI(manager) 
                                                                 ? supplementaryDeclaration.OfflineImport.DeclarationUcr
                                                                 : supplementaryDeclaration.SadHeader.DeclarationUcr, manager);

            // GetFrontierDeclaration returns null when no candidate passes its checks, so both
            // not-found cases end here.
            if (frontierDeclaration == null || frontierDeclaration.CfspFrontierSummary.IsNullEntity)
                return null;

            var cfspFrontierSummary = frontierDeclaration.CfspFrontierSummary;

            // Keyed by the frontier summary's own ID; the ID-suffixed and branch fields are copied
            // by hand after InjectFrom.
            var result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspDeclarationFrontierSummary>(cfspFrontierSummary.CfspFrontierSummaryID);
            result.InjectFrom(cfspFrontierSummary);
            result.DeclarationId = cfspFrontierSummary.DeclarationID;
            result.AuthorisedTraderId = cfspFrontierSummary.AuthorisedTraderID;
            result.IsdDueReportedOnFsdId = cfspFrontierSummary.IsdDueReportedOnFsdID;
            result.BranchReferenceCode = cfspFrontierSummary.BranchReferenceCode;

            return result;
        }

        /// <summary>
        /// Gets the CFSP Reporting period associated with the date that is passed in
        /// </summary>
        /// <param name="queryDateTime">The period starting on the first day of this date's month is returned</param>
        /// <returns></returns>
        public ICfspReportingPeriod GetCfspReportingPeriod(DateTime queryDateTime)
        {
            // Finds the reporting period whose StartDate equals the first day of the given date's
            // month at midnight.
            var manager = GetPersistenceManager();
            // Drops day and time: any moment on the 17th of a month becomes midnight on the 1st of
            // that month, and the EQ clause then needs a stored StartDate of exactly that value.
            var startDateOfMonth = new DateTime(queryDateTime.Year, queryDateTime.Month, 1);
            var query = new RdbQuery(typeof(CfspReportingPeriod));

            query.AddClause(CfspReportingPeriodDataRow.StartDateEntityColumn,
                            EntityQueryOp.EQ,
                            startDateOfMonth);

            var cfspReportingPeriodEntity = manager.GetEntity<CfspReportingPeriod>(query);

            // The entity found is mapped under its own ID, with InjectFrom copying its same-named
            // properties.
            var result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspReportingPeriod>(cfspReportingPeriodEntity.CfspReportingPeriodID);
            result.InjectFrom(cfspReportingPeriodEntity);

            return result;
        }

        #endregion
    }
}
