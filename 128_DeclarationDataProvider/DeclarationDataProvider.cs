/*
 * Presents one declaration data-access interface by passing each call to one of two injected
 * providers, m_DevForceDataProvider or m_PetaPocoDataProvider, and returning that provider's
 * result unchanged. Each method body is a single forwarding call with no validation, caching,
 * retry or error handling, so exceptions and null results from the chosen provider reach the
 * caller as they are. The only shared state is the two readonly references set once in the
 * constructor. Which provider serves a call is fixed per method, and records of one kind are often
 * written through one provider and read or deleted through the other.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;


namespace CYRETIX.Sequoia.DeclarationService.DataProvider
{
    /// <summary>
    /// Keeps no per-call state of its own, so its behaviour under repeated or concurrent calls is
    /// whatever the two wrapped providers give.
    /// </summary>
    public class DeclarationDataProvider : IDeclarationDataProvider
    {
        /// <summary>
        /// Serves most single-record reads and the create, update, save and delete calls for
        /// declarations, GB declarations, offline imports and the CFSP summary objects.
        /// </summary>
        private readonly IDeclarationDataProviderDevForce m_DevForceDataProvider;
        /// <summary>
        /// Serves the report queries, the Link methods, the CFSP summary deletes and Data-typed
        /// reads, the status, ICS and arrival updates, and the lookups that return ids, codes or
        /// the latest message.
        /// </summary>
        private readonly IDeclarationDataProviderPetaPoco m_PetaPocoDataProvider;

        /// <summary>
        /// Neither argument is checked, so a null is stored here and only fails, as a
        /// NullReferenceException, on the first call routed to that field.
        /// </summary>
        public DeclarationDataProvider(IDeclarationDataProviderDevForce devForceDataProvider, IDeclarationDataProviderPetaPoco petaPocoDataProvider)
        {
            m_DevForceDataProvider = devForceDataProvider;
            m_PetaPocoDataProvider = petaPocoDataProvider;
        }

        public IQuanebexRelatedDeclaration GetQuanebexRelatedDeclaration(IQuanebexInventory quanebexInventory)
        {
            return m_DevForceDataProvider.GetQuanebexRelatedDeclaration(quanebexInventory);
        }

        /// <summary>
        /// getSubordinateRecords is passed through as given; GetDeclarationItemDetails further down
        /// takes the same kind of flag but reads through m_PetaPocoDataProvider, so the two item
        /// reads can come from different data-access paths.
        /// </summary>
        public IDeclarationItem GetDeclarationItem(Guid declarationItemId, bool getSubordinateRecords)
        {
            return m_DevForceDataProvider.GetDeclarationItem(declarationItemId, getSubordinateRecords);
        }

        /// <summary>
        /// Keyed by declaration id, not by a header id; GetDeclarationHeaderDetails returns the
        /// same interface type but from m_PetaPocoDataProvider.
        /// </summary>
        public IDeclarationHeader GetSadHeaderByDeclarationId(Guid declarationId)
        {
            return m_DevForceDataProvider.GetSadHeaderByDeclarationId(declarationId);
        }

        public IItemResponse GetItemResponse(Guid declarationItemId)
        {
            return m_DevForceDataProvider.GetItemResponse(declarationItemId);
        }

        /// <summary>
        /// The consignee, consignor and declarant lookups all take the declaration id rather than a
        /// party id and all go to m_DevForceDataProvider.
        /// </summary>
        public IDeclarationParty GetConsigneeParty(Guid declarationId)
        {
            return m_DevForceDataProvider.GetConsigneeParty(declarationId);
        }

        public IDeclarationParty GetConsignorParty(Guid declarationId)
        {
            return m_DevForceDataProvider.GetConsignorParty(declarationId);
        }

        public IDeclarationParty GetDeclarantParty(Guid declarationId)
        {
            return m_DevForceDataProvider.GetDeclarantParty(declarationId);
        }

        /// <summary>
        /// Premises are looked up by declaration id; the provider decides what comes back when the
        /// declaration has none.
        /// </summary>
        public IWarehousePremises GetPremises(Guid declarationId)
        {
            return m_DevForceDataProvider.GetPremises(declarationId);
        }

        public ISadAcceptanceResponse GetSadAcceptanceResponse(Guid declarationId)
        {
            return m_DevForceDataProvider.GetSadAcceptanceResponse(declarationId);
        }

        /// <summary>
        /// The list object comes straight from the provider; whether an unknown id gives an empty
        /// list or null is decided there, not here.
        /// </summary>
        public IList<Guid> GetDeclarationItemIdsForDeclaration(Guid declarationId)
        {
            return m_DevForceDataProvider.GetDeclarationItemIdsForDeclaration(declarationId);
        }

        public string GetDeclarationSubDivision(Guid declarationId)
        {
            return m_DevForceDataProvider.GetDeclarationSubDivision(declarationId);
        }

        /// <summary>
        /// The id sequence is handed over without being enumerated here, so a lazily evaluated
        /// sequence is enumerated, if at all, inside the provider.
        /// </summary>
        public IEnumerable<IDeclarationReport> GetDeclarationReportData(IEnumerable<Guid> declarationIds)
        {
            return m_PetaPocoDataProvider.GetDeclarationReportData(declarationIds);
        }

        /// <summary>
        /// Looks up by primary key; the overload below finds the same kind of record by the UCR
        /// plus part-number natural key, and both go to m_DevForceDataProvider.
        /// </summary>
        public IOfflineImportDeclaration GetOfflineImportDeclaration(Guid primaryKeyValue)
        {
            return m_DevForceDataProvider.GetOfflineImportDeclaration(primaryKeyValue);
        }

        public IOfflineImportDeclaration GetOfflineImportDeclaration(string declarationUcr, string declarationUcrPartNumber)
        {
            return m_DevForceDataProvider.GetOfflineImportDeclaration(declarationUcr, declarationUcrPartNumber);
        }

        /// <summary>
        /// Deletes by id; the overload further down that takes the declaration object goes to the
        /// same provider.
        /// </summary>
        public void DeleteOfflineImportDeclaration(Guid offlineImportDeclarationIdToDelete)
        {
            m_DevForceDataProvider.DeleteOfflineImportDeclaration(offlineImportDeclarationIdToDelete);
        }

        public ICfspDeclarationFrontierSummary GetCfspDeclarationFrontierSummary(Guid cfspDeclarationFrontierSummaryId)
        {
            return m_DevForceDataProvider.GetCfspDeclarationFrontierSummary(cfspDeclarationFrontierSummaryId);
        }

        /// <summary>
        /// Takes no key, so any choice of which configuration to return is made by the provider.
        /// </summary>
        public IDeclarationConfiguration GetDeclarationConfiguration()
        {
            return m_DevForceDataProvider.GetDeclarationConfiguration();
        }

        /// <summary>
        /// Declaration type and CPC come back as strings from m_PetaPocoDataProvider, while
        /// GetDeclarationTypeId further down returns a nullable Guid from the same provider.
        /// </summary>
        public string GetDeclarationType(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetDeclarationType(declarationId);
        }

        public string GetDeclarationCpc(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetDeclarationCpc(declarationId);
        }

        public ICfspSupplementarySummary GetSupplementarySummaryFromDeclaration(Guid declarationid)
        {
            return m_DevForceDataProvider.GetSupplementarySummaryFromDeclaration(declarationid);
        }

        public ICfspDeclarationFrontierSummary GetFrontierSummaryForSupplementaryDeclaration(Guid supplementaryDeclarationId)
        {
            return m_DevForceDataProvider.GetFrontierSummaryForSupplementaryDeclaration(supplementaryDeclarationId);
        }

        public IList<IFsdDeclarationReportRow> GetFsdDeclarationReportRows(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetFsdDeclarationReportRows(declarationId);
        }

        /// <summary>
        /// Only the point in time is passed; matching it to a reporting period is done by the
        /// provider.
        /// </summary>
        public ICfspReportingPeriod GetCfspReportingPeriod(DateTime queryDateTime)
        {
            return m_DevForceDataProvider.GetCfspReportingPeriod(queryDateTime);
        }

        /// <summary>
        /// All four filters are passed straight through; the list returned here is the same element
        /// type that the three Link methods accept.
        /// </summary>
        public IList<IUnreportedCfspDeclarationSummary> GetUnreportedSupplementaryDeclarationsForTrader(Guid authorisedTraderId, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string branchReferenceCode)
        {
            return m_DevForceDataProvider.GetUnreportedSupplementaryDeclarationsForTrader(authorisedTraderId, reportingPeriodStart, reportingPeriodEnd, branchReferenceCode);
        }

        /// <summary>
        /// Callers that omit branchReference send null down to the provider, which decides what a
        /// null branch selects.
        /// </summary>
        public IFsdDeclarationSummary GetFinalSupplementaryDeclarationSummary(Guid authorisedTraderId, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string branchReference = null)
        {
            return m_DevForceDataProvider.GetFinalSupplementaryDeclarationSummary(authorisedTraderId, reportingPeriodStart, reportingPeriodEnd, branchReference);
        }

        /// <summary>
        /// Unreported supplementaries are read through m_DevForceDataProvider but linked through
        /// m_PetaPocoDataProvider, so a caller pairing the two spans two data-access paths and no
        /// transaction is opened in this class.
        /// </summary>
        public void LinkSupplementariesToFinalSupplementaryDeclaration(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> supplementaries)
        {
            m_PetaPocoDataProvider.LinkSupplementariesToFinalSupplementaryDeclaration(fsdDeclarationId, supplementaries);
        }

        public ICfspOrphanedSupplementarySummary GetOrphanedSupplementarySummaryFromDeclaration(Guid declarationId)
        {
            return m_DevForceDataProvider.GetOrphanedSupplementarySummaryFromDeclaration(declarationId);
        }

        /// <summary>
        /// Same routing as the supplementary link above: orphans read elsewhere are written through
        /// m_PetaPocoDataProvider.
        /// </summary>
        public void LinkOrphansToFsd(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> orphans)
        {
            m_PetaPocoDataProvider.LinkOrphansToFsd(fsdDeclarationId, orphans);
        }

        public ICrmDeclarationDefaultData GetDeclarationDefaultData(Guid accountId)
        {
            return m_DevForceDataProvider.GetDeclarationDefaultData(accountId);
        }

        /// <summary>
        /// This overload reads by UCR and part number through m_DevForceDataProvider; the Guid
        /// overload and GetGbDeclarationByDucr, which takes the same two strings, read through
        /// m_PetaPocoDataProvider.
        /// </summary>
        public IGbDeclarationData GetGbDeclaration(string declarationUcr, string declarationUcrPartNumber)
        {
            return m_DevForceDataProvider.GetGbDeclaration(declarationUcr, declarationUcrPartNumber);
        }

        /// <summary>
        /// The provider's return value is handed back unchanged; nothing here compares it with
        /// declarationToSave or copies anything between them.
        /// </summary>
        public IDeclarationHeaderData SaveDeclaration(IDeclarationHeaderData declarationToSave)
        {
            return m_DevForceDataProvider.SaveDeclaration(declarationToSave);
        }

        /// <summary>
        /// Deletes by the UCR natural key and returns the Guid the provider reports; no check here
        /// that a record matched.
        /// </summary>
        public Guid DeleteDeclaration(string declarationUcr, string declarationPartNumber)
        {
            return m_DevForceDataProvider.DeleteDeclaration(declarationUcr, declarationPartNumber);
        }

        public ICpcDetailData GetCpcDetails(string cpcCode)
        {
            return m_DevForceDataProvider.GetCpcDetails(cpcCode);
        }

        public IList<IMeasurePreferenceCorrelationData> GetMeasurePreferenceCorrelation(string preferenceCode)
        {
            return m_DevForceDataProvider.GetMeasurePreferenceCorrelation(preferenceCode);
        }

        public string GetDucrDetailsForExistingDeclaration(Guid declarationId)
        {
            return m_DevForceDataProvider.GetDucrDetailsForExistingDeclaration(declarationId);
        }

        public void SaveDucrDetailsForOutOfWarehouseDeclaration(Guid declarationId, string ducr, string ducrPart)
        {
            m_DevForceDataProvider.SaveDucrDetailsForOutOfWarehouseDeclaration(declarationId, ducr, ducrPart);
        }

        public string GetDucrDetailsForOutOfWarehouseDeclaration(Guid intoWarehouseDeclarationId)
        {
            return m_DevForceDataProvider.GetDucrDetailsForOutOfWarehouseDeclaration(intoWarehouseDeclarationId);
        }

        public IList<IMeasurePreferenceCorrelationData> GetMeasurePreferenceCorrelationByMeasureGroup(string measureGroupCode)
        {
            return m_DevForceDataProvider.GetMeasurePreferenceCorrelationByMeasureGroup(measureGroupCode);
        }

        /// <summary>
        /// Only accountId and the list are forwarded; what happens to existing defaults, and to an
        /// empty or null list, is up to the provider.
        /// </summary>
        public void ReplaceCrmCpcDefaults(Guid accountId, IList<ICrmCpcDefaultData> crmCpcDefaults)
        {
            m_DevForceDataProvider.ReplaceCrmCpcDefaults(accountId, crmCpcDefaults);
        }

        public IList<ICrmCpcDefaultData> GetCrmCpcDefaults(Guid accountId)
        {
            return m_DevForceDataProvider.GetCrmCpcDefaults(accountId);
        }

        /// <summary>
        /// doNotLockDatabase is forwarded unchanged; this class takes no locks of its own.
        /// </summary>
        public IGbDeclarationData GetGbDeclarationByMucr(string masterUcr, bool doNotLockDatabase)
        {
            return m_DevForceDataProvider.GetGbDeclarationByMucr(masterUcr, doNotLockDatabase);
        }

        public IDeclarationSummary GetDeclarationSummary(Guid declarationId)
        {
            return m_DevForceDataProvider.GetDeclarationSummary(declarationId);
        }

        /// <summary>
        /// The public name differs from the provider method it calls, GetDeclarationDetails, so a
        /// search for either name finds only one side of the call.
        /// </summary>
        public IDeclarationHeader GetDeclarationHeaderDetails(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetDeclarationDetails(declarationId);
        }

        public IDeclarationItem GetDeclarationItemDetails(Guid itemId, bool retrieveSubordinateRecords)
        {
            return m_PetaPocoDataProvider.GetDeclarationItemDetails(itemId, retrieveSubordinateRecords);
        }

        public IGbDeclaration UpdateGbDeclaration(IGbDeclaration declaration)
        {
            return m_DevForceDataProvider.UpdateGbDeclaration(declaration);
        }

        public IGbDeclaration CreateGbDeclaration(IGbDeclaration declaration)
        {
            return m_DevForceDataProvider.CreateGbDeclaration(declaration);
        }

        /// <summary>
        /// The CFSP orphaned, supplementary and frontier summary objects are created and updated
        /// through m_DevForceDataProvider, while the matching Data-typed reads by declaration id
        /// and the deletes by id further down go through m_PetaPocoDataProvider.
        /// </summary>
        public void UpdateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary toDomain)
        {
            m_DevForceDataProvider.UpdateCfspOrphanedSupplementarySummary(toDomain);
        }

        public void LinkFrontiersToFsd(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> frontiers)
        {
            m_PetaPocoDataProvider.LinkFrontiersToFsd(fsdDeclarationId, frontiers);
        }

        public ICfspOrphanedSupplementarySummary CreateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary domainObject)
        {
            return m_DevForceDataProvider.CreateCfspOrphanedSupplementarySummary(domainObject);
        }

        public ICfspSupplementarySummary UpdateCfspSupplementarySummary(ICfspSupplementarySummary cfspSupplementarySummary)
        {
            return m_DevForceDataProvider.UpdateCfspSupplementarySummary(cfspSupplementarySummary);
        }

        public ICfspSupplementarySummary CreateCfspSupplementarySummary(ICfspSupplementarySummary cfspSupplementarySummary)
        {
            return m_DevForceDataProvider.CreateCfspSupplementarySummary(cfspSupplementarySummary);
        }

        public ICfspDeclarationFrontierSummary UpdateCfspDeclarationFrontierSummary(ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary)
        {
            return m_DevForceDataProvider.UpdateCfspDeclarationFrontierSummary(cfspDeclarationFrontierSummary);
        }

        public ICfspDeclarationFrontierSummary CreateCfspDeclarationFrontierSummary(ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary)
        {
            return m_DevForceDataProvider.CreateCfspDeclarationFrontierSummary(cfspDeclarationFrontierSummary);
        }
        
        /// <summary>
        /// Deletes by passing the whole object rather than its id, through the same provider as the
        /// Guid overload above.
        /// </summary>
        public void DeleteOfflineImportDeclaration(IOfflineImportDeclaration declarationToDelete)
        {
            m_DevForceDataProvider.DeleteOfflineImportDeclaration(declarationToDelete);
        }

        public IOfflineImportDeclaration UpdateOfflineImportDeclaration(IOfflineImportDeclaration declarationToUpdate)
        {
            return m_DevForceDataProvider.UpdateOfflineImportDeclaration(declarationToUpdate);
        }

        public IOfflineImportDeclaration CreateOfflineImportDeclaration(IOfflineImportDeclaration declarationToCreate)
        {
            return m_DevForceDataProvider.CreateOfflineImportDeclaration(declarationToCreate);
        }

        /// <summary>
        /// Takes ICfspFrontierSummaryData, a different interface from the
        /// ICfspDeclarationFrontierSummary used by the create and update methods above, and writes
        /// through the other provider.
        /// </summary>
        public void UpdateCfspFrontierSummary(ICfspFrontierSummaryData cfspFrontierSummaryData)
        {
            m_PetaPocoDataProvider.UpdateCfspFrontierSummary(cfspFrontierSummaryData);
        }

        public ICfspFrontierSummaryData GetCfspFrontierSummaryById(Guid cfspFrontierSummaryId)
        {
            return m_PetaPocoDataProvider.GetCfspFrontierSummaryById(cfspFrontierSummaryId);
        }

        public ICfspSupplementarySummaryData GetCfspSupplementarySummaryByDeclarationId(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetCfspSupplementarySummaryByDeclarationId(declarationId);
        }

        public ICfspOrphanedSupplementarySummaryData GetCfspOrphanedSupplementarySummaryByDeclarationId(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetCfspOrphanedSupplementarySummaryByDeclarationId(declarationId);
        }

        /// <summary>
        /// The three CFSP deletes take only an id and return nothing, so a caller cannot tell from
        /// this class whether a row was removed.
        /// </summary>
        public void DeleteCfspFrontierSummary(Guid cfspFrontierSummaryId)
        {
            m_PetaPocoDataProvider.DeleteCfspFrontierSummary(cfspFrontierSummaryId);
        }

        public void DeleteCfspSupplementarySummary(Guid cfspSupplementarySummaryId)
        {
            m_PetaPocoDataProvider.DeleteCfspSupplementarySummary(cfspSupplementarySummaryId);
        }

        public void DeleteCfspOrphanedSupplementarySummary(Guid cfspOrphanedSupplementarySummaryId)
        {
            m_PetaPocoDataProvider.DeleteCfspOrphanedSupplementarySummary(cfspOrphanedSupplementarySummaryId);
        }

        public string GetDeclarationUcr(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetDeclarationUcr(declarationId);
        }

        /// <summary>
        /// All four arguments are forwarded in order; sadHeaderId is supplied by the caller rather
        /// than looked up from declarationId here.
        /// </summary>
        public void AddErrorResponses(Guid declarationId, Guid sadHeaderId, DateTime responseTime, IList<IGbErrorResponseData> errorResponseDataList)
        {
           m_PetaPocoDataProvider.AddErrorResponses(declarationId,sadHeaderId,responseTime,errorResponseDataList);
        }

        public string GetLatestCusdecMessage(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetLatestCusdecMessage(declarationId);
        }

        /// <summary>
        /// Same name and return type as the UCR overload above, but served by
        /// m_PetaPocoDataProvider.
        /// </summary>
        public IGbDeclarationData GetGbDeclaration(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetGbDeclaration(declarationId);
        }

        /// <summary>
        /// The nullable result is passed through untouched, so callers have to handle a Guid with
        /// no value.
        /// </summary>
        public Guid? GetDeclarationIdMatchingDucr(string ducr, string partNumber)
        {
            return m_PetaPocoDataProvider.GetDeclarationIdMatchingDucr(ducr, partNumber);
        }

        public IGbDeclarationData GetGbDeclarationByDucr(string declarationUcr, string declarationUcrPartNumber)
        {
            return m_PetaPocoDataProvider.GetGbDeclarationByDucr(declarationUcr, declarationUcrPartNumber);
        }

        public ISubDivisionData GetUsableSubDivision(string declarationType, string subDivisionCode)
        {
            return m_PetaPocoDataProvider.GetUsableSubDivision(declarationType, subDivisionCode);
        }

        public IRemovalDeclarationData GetRemovalDeclaration(Guid removalDeclarationId)
        {
            return m_PetaPocoDataProvider.GetRemovalDeclaration(removalDeclarationId);
        }

        /// <summary>
        /// Type and badge ids both come back as nullable Guids from m_PetaPocoDataProvider; callers
        /// handle the no-value case themselves.
        /// </summary>
        public Guid? GetDeclarationTypeId(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetDeclarationTypeId(declarationId);
        }

        public Guid? GetDeclarationBadgeId(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetDeclarationBadgeId(declarationId);
        }

        /// <summary>
        /// No other method in this class calls this, so any recount after linking or deleting
        /// supplementaries is left to the caller.
        /// </summary>
        public void RefreshCfspFrontierSummarySupplementaryDeclarationCount(Guid cfspFrontierSummaryId)
        {
            m_PetaPocoDataProvider.RefreshCfspFrontierSummarySupplementaryDeclarationCount(cfspFrontierSummaryId);
        }

        public IGbSadAcceptanceResponseData GetLastResponse(Guid declarationId)
        {
            return m_PetaPocoDataProvider.GetLastResponse(declarationId);
        }

        /// <summary>
        /// Takes only the UCR, so the list covers every part number the provider associates with
        /// it.
        /// </summary>
        public IList<string> GetDeclarationUcrPartNumbersAssociatedToDeclaration(string declarationUcr)
        {
            return m_PetaPocoDataProvider.GetDeclarationUcrPartNumbersAssociatedToDeclaration(declarationUcr);
        }

        public void UpdateDeclarationDefaults(ICrmDeclarationDefaultDetailsData crmDefaultDataToUpdate)
        {
            m_PetaPocoDataProvider.UpdateDeclarationDefaults(crmDefaultDataToUpdate);
        }

        /// <summary>
        /// Six arguments are forwarded in the same order; transportCountryId is nullable and
        /// reaches the provider as given.
        /// </summary>
        public void UpdateDeclarationForArrival(Guid declarationId,Guid userId, Guid subDivisionTypeId,Guid? transportCountryId,string transportIdentity,string reason)
        {
            m_PetaPocoDataProvider.UpdateDeclarationForArrival(declarationId, userId, subDivisionTypeId, 
                        transportCountryId, transportIdentity, reason);
        }

        /// <summary>
        /// Forwards to GetUnArrivedRoadDeclarationData, a differently named provider method, and
        /// passes queryType on as a raw string.
        /// </summary>
        public IList<IUnarrivedRoadDeclarationData> GetUnArrivedRoadDeclarations(Guid entityId, string queryType)
        {
            return m_PetaPocoDataProvider.GetUnArrivedRoadDeclarationData(entityId, queryType);
        }

        /// <summary>
        /// Create and update of declaration defaults both go to m_PetaPocoDataProvider, while
        /// GetDeclarationDefaultData above reads through m_DevForceDataProvider.
        /// </summary>
        public void CreateDeclarationDefaults(ICrmDeclarationDefaultDetailsData crmDeclarationDefaultDetailsData)
        {
            m_PetaPocoDataProvider.CreateDeclarationDefaults(crmDeclarationDefaultDetailsData);
        }

        /// <summary>
        /// Takes a concrete List rather than IList and returns the provider's int count as is.
        /// </summary>
        public int GetDeclarationItemCountAssociatedToShipments(List<Guid> shipmentIdentifiers)
        {
            return m_PetaPocoDataProvider.GetDeclarationItemCountAssociatedToShipments(shipmentIdentifiers);
        }

        /// <summary>
        /// Updates status by UCR and part number, unlike SetPreClearanceDeclarationStatus below,
        /// which is keyed by declaration id.
        /// </summary>
        public void UpdateDeclarationStatusByNaturalKey(string declarationUcr, string declarationUcrPart, Guid declarationStatusId, DateTime statusDate)
        {
            m_PetaPocoDataProvider.UpdateDeclarationStatusByNaturalKey(declarationUcr, declarationUcrPart, declarationStatusId, statusDate);
        }

        /// <summary>
        /// Takes no filter, so the whole result set comes back from the provider in one list.
        /// </summary>
        public IList<IGbDeclarationIdentifierData> GetAllAcceptedImportDeclarationInformation()
        {
            return m_PetaPocoDataProvider.GetAllAcceptedImportDeclarationInformation();
        }

        public void SetPreClearanceDeclarationStatus(Guid declarationId, Guid preClearanceDeclarationStatusId)
        {
            m_PetaPocoDataProvider.SetPreClearanceDeclarationStatus(declarationId, preClearanceDeclarationStatusId);
        }

        /// <summary>
        /// Both ids are forwarded as given; nothing here checks that icsCodeId exists.
        /// </summary>
        public void UpdateDeclarationIcsCode(Guid declarationId, Guid icsCodeId)
        {
            m_PetaPocoDataProvider.UpdateDeclarationIcsCode(declarationId, icsCodeId);
        }
    }
}
