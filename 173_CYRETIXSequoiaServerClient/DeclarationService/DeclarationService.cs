/*
 * Declares the contract of the declaration service client. The first four operations exchange
 * request and response objects from the service data contracts. The rest pass domain entity
 * interfaces, Guids, IEntityIdentifier values or declarationUcr and part number strings directly.
 * Many operations also take an IDomainEntitiesProvider, while others with similar names, such as
 * GetGbDeclarationByDucr and one GetGbDeclarationByMucr overload, do not. Some results match the
 * inputs of other members, such as the Fsd summary and the unreported list that
 * LinkFsdToReportedDeclarations accepts.
 */
namespace CYRETIX.Sequoia.Server.Client.DeclarationService
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;

    /// <summary>
    /// Extending IServiceClient lets this interface be the type argument of
    /// ServiceClientFactory.GetServiceClient, which constrains that argument to IServiceClient.
    /// </summary>
    public interface IDeclarationServiceClient : IServiceClient
    {
        #region Declaration Operations
        /// <summary>
        /// The four operations of this region take and return request and response objects from the
        /// DeclarationService data contracts, not domain entities.
        /// </summary>
        GetQuanebexRelatedDeclarationResponse GetQuanebexRelatedDeclaration(GetQuanebexRelatedDeclarationRequest request);

        GetDeclarationHeaderInformationResponse GetDeclarationHeaderInformation(GetDeclarationHeaderInformationRequest request);

        GetDeclarationItemInformationResponse GetDeclarationItemInformation(GetDeclarationItemInformationRequest request);

        GetDeclarationReportResponse GetDeclarationReport(GetDeclarationReportRequest request);
        #endregion

        #region Long Term Suspension Operations

        /// <summary>
        /// Get and Create take an IDomainEntitiesProvider and return an IOfflineImportDeclaration;
        /// Update and Delete return nothing and take no provider, and Delete needs only the Guid.
        /// </summary>
        IOfflineImportDeclaration GetOfflineImportDeclaration(Guid declarationId, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        IOfflineImportDeclaration CreateOfflineImportDeclaration(
            IOfflineImportDeclaration declarationToCreate,
            Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        void UpdateOfflineImportDeclaration(IOfflineImportDeclaration declarationToUpdate);

        void DeleteOfflineImportDeclaration(Guid declarationId);

        #endregion

        #region Cfsp and Fsd operations

        /// <summary>
        /// Create and Update both return an ICfspDeclarationFrontierSummary rather than void, so
        /// callers receive a summary object back from each.
        /// </summary>
        ICfspDeclarationFrontierSummary CreateCfspFrontierSummary(ICfspDeclarationFrontierSummary frontierSummary, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        ICfspDeclarationFrontierSummary UpdateCfspFrontierSummary(ICfspDeclarationFrontierSummary frontierSummary, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        ICfspSupplementarySummary UpdateCfspSupplementarySummary(ICfspSupplementarySummary supplementarySummary, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        IDeclarationConfiguration GetDeclarationConfiguration(Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);
        
        ICfspDeclarationFrontierSummary GetCfspFrontierSummary(Guid declarationId, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        ICfspSupplementarySummary GetCfspSupplementarySummary(Guid declarationId, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);
       
        IList<IFsdDeclarationReportRow> GetFsdDeclarationReport(Guid declarationId, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        /// <summary>
        /// GetDeclarationsForFsd and GetFsdDeclaration take the same reporting period, trader Guid,
        /// provider and branchReference, and their return types are exactly the inputs of
        /// LinkFsdToReportedDeclarations besides the provider.
        /// </summary>
        IList<IUnreportedCfspDeclarationSummary> GetDeclarationsForFsd(DateTime reportingPeriod, Guid authorisedTraderId, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider, string branchReference);
        
        IFsdDeclarationSummary GetFsdDeclaration(DateTime reportingPeriod, Guid authorisedTraderId, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider, string branchReference);

        void LinkFsdToReportedDeclarations(IFsdDeclarationSummary fsdDeclaration,
            IList<IUnreportedCfspDeclarationSummary> unreportedCfspDeclarationSummaryList, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        ICfspOrphanedSupplementarySummary GetCfspOrphanedSupplementarySummary(Guid declarationId, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        void UpdateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary summary, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);
        #endregion

        /// <summary>
        /// Takes the declaration's Guid, whereas AfterDeclarationDeleted takes an
        /// IEntityIdentifier.
        /// </summary>
        void AfterDeclarationSaved(Guid declarationId);

        #region Declaration Defaults Data

        ICrmDeclarationDefaultData GetDeclarationDefaultData(Guid accountId, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        #endregion

        #region Gb Declaration operations

        /// <summary>
        /// Overloaded by argument count: also passing a part string selects the Obsolete overload
        /// below.
        /// </summary>
        IGbDeclaration GetGbDeclaration(string ducr, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        /// <summary>
        /// Calls to this overload compile with an obsolete warning pointing to
        /// GetGbDeclarationByDucr, which takes the part number but no IDomainEntitiesProvider.
        /// </summary>
        [Obsolete("Use GetGbDeclarationByDucr() method instead)")]
        IGbDeclaration GetGbDeclaration(string ducr, string part, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        IGbDeclaration GetGbDeclarationByDucr(string ducr, string partNumber);

        /// <summary>
        /// CreateAndSendGbDeclaration and CreateGbDeclaration share one signature; SendDeclaration
        /// further down takes only an IEntityIdentifier.
        /// </summary>
        IGbDeclaration CreateAndSendGbDeclaration(IGbDeclaration gbDeclaration, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        IGbDeclaration CreateGbDeclaration(IGbDeclaration gbDeclaration, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        /// <summary>
        /// Addressed by the declarationUcr and part number strings, as
        /// UpdateDeclarationStatusByNaturalKey and UpdateDeclarationIcsCode are, rather than by
        /// IEntityIdentifier.
        /// </summary>
        void DeleteDeclaration(string declarationUcr, string declarationUcrPartNumber);

        void SendDeclaration(IEntityIdentifier declarationIdentifier);

        ICpcDetail GetCpcDetails(string cpcCode, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelation(string preferenceCode, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationByMeasureGroup(string measureGroupCode, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        string GetDucrForOutOfWarehouseDeclaration(IEntityIdentifier intoWarehouseDeclarationIdentifier);

        IList<ICrmCpcDefault> GetCrmCpcDefaults(IEntityIdentifier accountIdentifier, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        void SaveCrmCpcDefaults(IEntityIdentifier accountIdentifier, IList<ICrmCpcDefault> crmCpcDefaults);

        IList<string> CanDeleteDeclaration(IEntityIdentifier declarationIdentifier);

        /// <summary>
        /// The duty lookup returns one correlation and also takes a country and quota; the VAT and
        /// other revenue lookups below return lists and take neither.
        /// </summary>
        ICommodityMeasurePreferenceCorrelation GetCommodityMeasureForDuty(string commodityCode, ICpcCodeLookup cpc, IPreferenceCodeLookup preferenceCode, ICountryLookup country, string quota);

        IList<ICommodityMeasurePreferenceCorrelation> GetCommodityMeasuresForVat(string commodityCode, ICpcCodeLookup cpc, IPreferenceCodeLookup preferenceCode);

        IList<ICommodityMeasurePreferenceCorrelation> GetCommodityMeasureForOtherRevenue(string commodityCode, ICpcCodeLookup cpc,
            IPreferenceCodeLookup preferenceCode);

        /// <summary>
        /// Overload resolution: GetGbDeclarationByMucr(mucr) binds to the next overload with
        /// doNotLock false, while GetGbDeclarationByMucr(mucr, null) binds here because null cannot
        /// convert to bool.
        /// </summary>
        IGbDeclaration GetGbDeclarationByMucr(string mucr, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        /// <summary>
        /// The default of doNotLock is compiled into each call site that omits it, so changing it
        /// here affects only recompiled callers.
        /// </summary>
        IGbDeclaration GetGbDeclarationByMucr(string mucr, bool doNotLock = false);

        IGbDeclaration UpdateGbDeclaration(IGbDeclaration declarationToUpdate);

        IGbDeclaration MapXmlToGbDeclaration(string declarationXml);
        #endregion

        CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier DetermineCfspFrontierDeclaration(IList<IEntityIdentifier> declarationsToCheck);

        void AfterDeclarationDeleted(IEntityIdentifier declarationIdentifier);

        string GetDeclarationUcr(IEntityIdentifier declarationIdentifier);

        void AddErrorResponses(IEntityIdentifier declarationIdentifier, DateTime responseTime, IList<IGbSadErrorResponse> errorResponses);

        string GetLatestCusdecMessage(IEntityIdentifier declarationIdentifier);

        IGbDeclaration GetGbDeclarationById(IEntityIdentifier declarationIdentifier);

        IRemovalDeclaration GetRemovalDeclaration(IEntityIdentifier removalDeclarationIdentifier);

        IGbSadAcceptanceResponse GetLastAcceptedResponse(IEntityIdentifier gbDeclarationIdentifier);

        IList<string> GetDeclarationUcrPartNumbersAssociatedToDeclaration(string declarationUcr);

        void UpdateDeclarationDefaults(ICrmDeclarationDefaultData declarationDefault);

        /// <summary>
        /// Returns a list of the concrete UnarrivedRoadDeclaration class, unlike the other entity
        /// lists of this contract, which hold interfaces.
        /// </summary>
        IList<UnarrivedRoadDeclaration> GetUnarrivedRoadDeclarations(
            IEntityIdentifier entityTypeIdentifier,
            Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider);

        /// <summary>
        /// Takes all the declarations in one call, with a single transportId and transport country
        /// lookup for the whole list.
        /// </summary>
        void ArriveRoadDeclarations(IList<IEntityIdentifier> declarationIdentifiers, string transportId, ICountryLookup transportCountryLookup);

        void CreateDeclarationDefaults(ICrmDeclarationDefaultData declarationDefault);
        
        /// <summary>
        /// Returns one count for all the shipment identifiers passed, not one count per shipment.
        /// </summary>
        int GetDeclarationItemCountAssociatedToShipments(IList<IEntityIdentifier> shipmentIdentifiers);

        /// <summary>
        /// Takes no arguments and returns nothing, so the declarations it covers are chosen
        /// entirely by the implementation.
        /// </summary>
        void InterrogateUnclearedImportDeclarations();

        void UpdateDeclarationStatusByNaturalKey(string declarationUcr, string declarationUcrPart, Guid declarationStatusId, DateTime statusDate);

        void SetManualClearanceState(IEntityIdentifier declarationIdentifier, bool isCleared);

        void UpdateDeclarationIcsCode(
            string declarationUcr,
            string declarationUcrPartNumber,
            string icsCode);
    }
}
