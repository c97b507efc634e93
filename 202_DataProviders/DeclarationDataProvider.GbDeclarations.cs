/*
 * Maps the declaration configuration, an account's CRM declaration defaults and CPC details from
 * persistence entities to domain objects, deletes offline imports, and hands GB declaration get,
 * create, save and delete requests to helper classes. Each method takes a manager from
 * GetPersistenceManager. The mapping methods return null when the entity is missing, otherwise
 * create the domain object through m_DomainEntitiesProvider and fill it with ValueInjecter's
 * InjectFrom, which copies same-named properties. ID properties are copied by hand, since their
 * names end in ID on the entity and Id on the domain side. GetCpcDetails fetches a Cpc with three
 * related collections spanned in and passes it to the mapping helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.DataProvider.Contracts;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public partial class DeclarationDataProvider: IDeclarationDataProviderDevForce
    {
        #region Implementation of IDeclarationDataProviderDevForce

        /// <summary>
        /// Gets declaration configuration.
        /// </summary>
        /// <returns>A <see cref="IDeclarationConfiguration"/>.</returns>
        public IDeclarationConfiguration GetDeclarationConfiguration()
        {
            // The query has no clause, so the configuration is read as a single record: whichever
            // row GetEntity yields is mapped, and null is returned when it yields a null entity.
            PersistenceManager manager = GetPersistenceManager();
            RdbQuery configQuery = new RdbQuery(typeof(DevForce.DeclarationConfiguration));
            var source = manager.GetEntity<DeclarationConfiguration>(configQuery);
            if (source.IsNullEntity)
            {
                return null;
            }

            IDeclarationConfiguration domainConfig = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationConfiguration>();
            // InjectFrom copies the entity's properties onto the domain object by matching name
            // and type, which covers columns such as UseItemFavourites and CfspStartDate when the
            // domain object declares them alike.
            domainConfig.InjectFrom(source);
            return domainConfig;

        }


        /// <summary>
        /// Uses the lookup that ignores declarations already flagged deleted, so a second delete of
        /// the same ID finds nothing, logs and returns without error.
        /// </summary>
        private void DoDeleteOfflineImportDeclaration(Guid primaryKeyValue, Guid? modifiedByUser)
        {
            var offlineImport = GetOfflineImportFromDeclarationId(primaryKeyValue);
            if (offlineImport == null || offlineImport.IsNullEntity)
            {
                m_Logger.Debug(x=>x.Message("No existing OfflineImport record found with Declaration ID [{0}]", primaryKeyValue));
                return;
            }
            // The OfflineImport entity is deleted while its Declaration is only flagged IsDeleted,
            // so the declaration row stays with a deleted flag and a new modified time.
            offlineImport.Delete();
            offlineImport.Declaration.IsDeleted = true;
            offlineImport.Declaration.ModifiedOn = DateTime.Now;
            // ModifiedBy is only overwritten when a user is given; the Guid-only delete overload
            // passes null and leaves the previous value.
            if (modifiedByUser.HasValue)
            {
                offlineImport.Declaration.ModifiedBy = modifiedByUser;
            }
            m_Logger.Debug(x => x.Message("Saving changes..."));
            try
            {
                // Saved through the manager that loaded the offline import, which holds both the
                // deletion and the declaration changes.
                offlineImport.PersistenceManager.SaveChanges();
            }
            catch (PersistenceManagerSaveException saveException)
            {
                m_Logger.Error(x => x.Message("Save Failed deleting OfflineImport id {0}", offlineImport.OfflineImportID).Exception(saveException));
                throw;
            }
        }

        /// <summary>
        /// Retrieves the declaration default data for an account.
        /// </summary>
        /// <param name="accountId">The Account Id.</param>
        /// <returns>A <see cref="ICrmDeclarationDefaultData"/> representing the default data, or null if not found.</returns>
        public ICrmDeclarationDefaultData GetDeclarationDefaultData(Guid accountId)
        {
            PersistenceManager manager=GetPersistenceManager();
            m_Logger.Debug(x=>x.Message("Looking for CrmDeclarationDefault record for Account ID [{0}]", accountId));
            var query = new RdbQuery(typeof(DevForce.CrmDeclarationDefault), DevForce.CrmDeclarationDefaultDataRow.AccountIDEntityColumn, EntityQueryOp.EQ, accountId);
            // Spanning the branch-reference relation fetches those rows together with the default
            // record for the loop below.
            query.AddSpan(DevForce.EntityRelations.CrmDeclarationDefault_CrmDeclarationDefaultBranchReference);
            var declarationDefault = manager.GetEntity<CrmDeclarationDefault>(query);
            
            // Both a null reference and a null entity are treated as no record for the account.
            if (declarationDefault == null || declarationDefault.IsNullEntity)
            {
                m_Logger.Debug(x=>x.Message("No CrmDeclarationDefault record exists for Account ID [{0}]", accountId));
                return null;
            }
            m_Logger.Debug(x=>x.Message("Mapping data from CrmDeclarationDefault with ID [{0}] to domain object", declarationDefault.CrmDeclarationDefaultID));
            
            // Keyed by the default record's own ID; InjectFrom copies same-named properties, and
            // the ID-suffixed foreign keys are copied by hand because their domain names end in
            // Id.
            var data = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmDeclarationDefaultData>(declarationDefault.CrmDeclarationDefaultID);
            data.InjectFrom(declarationDefault);
            data.AccountId = declarationDefault.AccountID;
            data.DefaultCountryId = declarationDefault.DefaultCountryID;
            data.RepresentationId = declarationDefault.RepresentationID;
            data.DefermentPrefixId = declarationDefault.DefermentPrefixID;
            data.DefaultRemovalCustomerId = declarationDefault.DefaultRemovalCustomerID;
            data.DefaultIsdBadgeId = declarationDefault.DefaultIsdBadgeID;
            data.DefaultNonInventoryLinkedSubDivisionId = declarationDefault.DefaultNonInventoryLinkedSubDivisionID;
            data.DefaultInventoryLinkedOceanSubDivisionId = declarationDefault.DefaultInventoryLinkedOceanSubDivisionID;
            
            // A fresh list replaces any BranchReferences the factory set and gets one entry per
            // spanned branch reference, staying empty when there are none.
            data.BranchReferences = new List<ICrmBranchReference>();
            foreach (var branchReference in declarationDefault.CrmDeclarationDefaultBranchReferences)
            {
                var branchReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmBranchReference>(branchReference.CrmDeclarationDefaultBranchReferenceID);
                // The branch reference code is taken from the record's AiStatementCode column.
                branchReferenceData.BranchReferenceCode = branchReference.AiStatementCode;
                // One lookup-service call per branch reference, filtered by an Id expression built
                // from the reference's AccountID; when no account comes back the name is set to an
                // empty string instead of null.
                var account = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", branchReference.AccountID));
                branchReferenceData.AssociatedBranchReferenceAccountName = account == null ? string.Empty : account.Name;
                data.BranchReferences.Add(branchReferenceData);
            }
            return data;
        }


        /// <summary>
        /// Gets an existing GB Declaration. 
        /// </summary>
        /// <param name="declarationUcr">The Declaration UCR.</param>
        /// <param name="declarationUcrPartNumber">The Declaration UCR Part Number.</param>
        /// <returns>The found declaration.</returns>
        public IGbDeclarationData GetGbDeclaration(string declarationUcr, string declarationUcrPartNumber)
        {
            // The logged identifier adds the part number only when it is non-empty: UCR ABC with
            // part 2 logs as ABC - 2, and with no part just ABC.
            m_Logger.Debug(x => x.Message("Processing request to get Declaration {0}", string.IsNullOrEmpty(declarationUcrPartNumber) ? declarationUcr : string.Format("{0} - {1}", declarationUcr, declarationUcrPartNumber)));
            // A new GetGbDeclarationImpl is made per call, so no instance state is shared between
            // requests; the lookup itself runs inside it.
            var getDeclarationImplementation = new GetGbDeclarationImpl();
            return getDeclarationImplementation.GetGbDeclaration(GetPersistenceManager(), declarationUcr, declarationUcrPartNumber);
        }



        /// <summary>
        /// Creates a GB Declaration.
        /// </summary>
        /// <param name="declaration">The domain data object.</param>
        /// <returns>The created declaration.</returns>
        public IGbDeclaration CreateGbDeclaration(IGbDeclaration declaration)
        {
            m_Logger.Debug(x => x.Message("Processing request to Create Declaration {0}", string.IsNullOrEmpty(declaration.DeclarationUcrPartNumber) ? declaration.DeclarationUcr : string.Format("{0} - {1}", declaration.DeclarationUcr, declaration.DeclarationUcrPartNumber)));
            // Same pattern as the getter: a new CreateGbDeclarationImpl per call, returning
            // whatever it builds.
            var createDeclarationImplementation = new CreateGbDeclarationImpl();
            return createDeclarationImplementation.CreateGbDeclaration(GetPersistenceManager(), declaration);
        }

        /// <summary>
        /// Saves a declaration.
        /// </summary>
        /// <param name="declarationToSave">The declaration data to save.</param>
        /// <returns>The saved declaration data.</returns>
        public IDeclarationHeaderData SaveDeclaration(IDeclarationHeaderData declarationToSave)
        {
            var manager = GetPersistenceManager();
            // DeclarationPersistence does the save on the manager passed in; this method only
            // supplies the manager.
            var declarationPersistence = new DeclarationPersistence();
            return declarationPersistence.SaveDeclaration(declarationToSave, manager);
        }

        /// <summary>
        /// Deletes a declaration.
        /// </summary>
        /// <param name="declarationUcr">The declaration UCR.</param>
        /// <param name="declarationPartNumber">The declaration UCR part number.</param>
        /// <returns>The unique Id of the declaration marked as deleted.</returns>
        public Guid DeleteDeclaration(string declarationUcr, string declarationPartNumber)
        {
            var manager = GetPersistenceManager();
            // Returns the Guid that DeclarationPersistence reports for the declaration it marks
            // deleted.
            var declarationPersistence = new DeclarationPersistence();
            return declarationPersistence.DeleteDeclaration(declarationUcr, declarationPartNumber, manager);
        }

        /// <summary>
        /// Gets the cpc details from the Cpc code.
        /// </summary>
        /// <returns>The details for the cpc.</returns>
        public ICpcDetailData GetCpcDetails(string cpcCode)
        {
            // Returns null for an unknown code; otherwise builds a CpcDetailData with the CPC's ID
            // and fills measures, AI statements and excluded payment methods from the collections
            // GetCpcByCode spanned in.
            var persistenceManager = GetPersistenceManager();
            var cpc = GetCpcByCode(cpcCode, persistenceManager);

            if (cpc == null || cpc.IsNullEntity)
            {
                return null;
            }

            var cpcDetailData = new CpcDetailData();
            cpcDetailData.CpcCodeId = cpc.CpcCodeID;
            SetCpcMeasures(cpc, cpcDetailData);
            SetCpcAiStatements(cpc, cpcDetailData);
            SetExcludedMethodOfPayments(cpc, cpcDetailData);
            return cpcDetailData;
        }

        private Cpc GetCpcByCode(string cpcCode, PersistenceManager manager)
        {
            m_Logger.Debug(x=>x.Message("About to retrieve cpc code id for code {0}", cpcCode));
            var query = new RdbQuery(typeof (Cpc));
            query.AddClause(CpcDataRow.CodeEntityColumn, EntityQueryOp.EQ, cpcCode);
            // The three spans fetch the related collections with the Cpc, and the Set helpers read
            // them afterwards.
            query.AddSpan(EntityRelations.Cpc_CpcMeasures);
            query.AddSpan(EntityRelations.Cpc_CpcAIStatementCode);
            query.AddSpan(EntityRelations.Cpc_ExcludedMethodOfPayment);
            return manager.GetEntity<Cpc>(query);
        }

        #endregion

        private void SetCpcMeasures(Cpc cpc, CpcDetailData cpcDetailData)
        {
            // Projects each measure row to a CpcMeasureData, casts to the interface type and
            // materialises with ToList, so the result no longer depends on the entity collection;
            // a CPC with no measures gives an empty list.
            var measures = cpc.CpcMeasuresList.Select(cpcMeasures => new CpcMeasureData
                {
                    CpcCodeId = cpcMeasures.CpcCodeID,
                    CpcMeasureGroupId = cpcMeasures.CpcMeasureGroupID,
                    CpcMeasureId = cpcMeasures.CpcMeasureID,
                    CpcMeasureReliefAllowedId = cpcMeasures.CpcMeasureReliefAllowedID,
                    CpcMeasureTypeId = cpcMeasures.CpcMeasureTypeID,
                    DocumentCodeId = cpcMeasures.DocumentCodeID,
                    DocumentStatusId = cpcMeasures.DocumentStatusID,
                    RelationshipIndicator = cpcMeasures.RelationshipIndicator,
                    PotentialDutyRequired = cpcMeasures.PotentialDutyRequired
                }).Cast<ICpcMeasureData>().ToList();
            cpcDetailData.CpcMeasures = measures;
        }

        private void SetCpcAiStatements(Cpc cpc, CpcDetailData cpcDetailData)
        {
            // Same projection for AI statement codes, carrying the required flag for each code.
            var aiStatements = cpc.CpcAIStatementCodes.Select(aiStatementCode => new CpcAiStatementData
                {
                    AiStatementCode = aiStatementCode.AIStatementCode,
                    CpcAiStatementCodeId = aiStatementCode.CpcAIStatementCodeID,
                    CpcCodeId = aiStatementCode.CpcCodeID,
                    IsRequired = aiStatementCode.IsRequired
                }).Cast<ICpcAiStatementData>().ToList();
            cpcDetailData.CpcAiStatements = aiStatements;
        }
    }
}
