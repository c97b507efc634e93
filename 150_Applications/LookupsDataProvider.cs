/*
 * Serves read-only reference lists through ILookupsDataProvider, turning one named query into a
 * typed list of lookup DTOs per method. Every lookup method takes the same path: it builds a new
 * QueryExecutor closed over its DTO type, hands it the single IDatabaseProvider given at
 * construction, and returns whatever GetEntities yields for a query identifier. Most lookups come
 * in pairs: one takes no filter, and the other forwards a caller-supplied whereClause string
 * unchanged. Both methods in a pair name the same query. Earlier lookups name their query by an
 * inline ".sql" file name, and later ones by a LookupsQueries member. No results are kept between
 * calls, so the only state is the provider and no call order is needed.
 */
using System.Collections.Generic;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.DataProviders.Lookups.PetaPoco
{
    /// <summary>
    /// Each public method ties one lookup kind to a DTO type and a query name. A new lookup needs a
    /// matching DTO, query name and method here, and the interface must declare the member too for
    /// callers that reach this class through ILookupsDataProvider.
    /// </summary>
    public class LookupsDataProvider : ILookupsDataProvider
    {
        /// <summary>
        /// Sole state of the class. It is set once in the constructor and is readonly, so it cannot
        /// be replaced later. Every executor the lookup methods create is handed this same
        /// provider.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// Stores the provider exactly as given. Nothing uses it until a lookup method builds its
        /// executor, so construction does no query work.
        /// </summary>
        public LookupsDataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Unfiltered country list. A new QueryExecutor&lt;CountryLookupDto&gt; is built over the
        /// stored provider, and its GetEntities result for Country.sql is returned as is.
        /// </summary>
        public IList<CountryLookupDto> GetCountryLookups()
        {
            return new QueryExecutor<CountryLookupDto>(m_DatabaseProvider).GetEntities("Country.sql");
        }

        /// <summary>
        /// Same query as the unfiltered overload, with whereClause passed straight through. For
        /// example, GetCountryLookups(w) becomes GetEntities("Country.sql", w), so renaming the
        /// script means editing both overloads.
        /// </summary>
        public IList<CountryLookupDto> GetCountryLookups(string whereClause)
        {
            return new QueryExecutor<CountryLookupDto>(m_DatabaseProvider).GetEntities("Country.sql", whereClause);
        }

        /// <summary>
        /// Country groups with no filter, read from CountryGroup.sql as CountryGroupLookupDto
        /// items.
        /// </summary>
        public IList<CountryGroupLookupDto> GetCountryGroupLookups()
        {
            return new QueryExecutor<CountryGroupLookupDto>(m_DatabaseProvider).GetEntities("CountryGroup.sql");
        }

        /// <summary>
        /// CountryGroup.sql with the caller's whereClause handed to GetEntities untouched.
        /// </summary>
        public IList<CountryGroupLookupDto> GetCountryGroupLookups(string whereClause)
        {
            return new QueryExecutor<CountryGroupLookupDto>(m_DatabaseProvider).GetEntities("CountryGroup.sql", whereClause);
        }

        /// <summary>
        /// Unfiltered CpcCode entries from CpcCode.sql. CpcMeasureGroup, CpcMeasureType and
        /// CpcMeasureReliefAllowed further down use their own scripts.
        /// </summary>
        public IList<CpcCodeLookupDto> GetCpcCodeLookups()
        {
            return new QueryExecutor<CpcCodeLookupDto>(m_DatabaseProvider).GetEntities("CpcCode.sql");
        }

        /// <summary>
        /// CpcCode.sql narrowed by the caller's whereClause.
        /// </summary>
        public IList<CpcCodeLookupDto> GetCpcCodeLookups(string whereClause)
        {
            return new QueryExecutor<CpcCodeLookupDto>(m_DatabaseProvider).GetEntities("CpcCode.sql", whereClause);
        }

        /// <summary>
        /// Currency list with no filter. A fresh executor is built on every call, so this class
        /// keeps no list between calls, and each call repeats whatever work GetEntities does.
        /// </summary>
        public IList<CurrencyLookupDto> GetCurrencyLookups()
        {
            return new QueryExecutor<CurrencyLookupDto>(m_DatabaseProvider).GetEntities("Currency.sql");
        }

        /// <summary>
        /// Currency.sql with the caller's filter forwarded unchanged.
        /// </summary>
        public IList<CurrencyLookupDto> GetCurrencyLookups(string whereClause)
        {
            return new QueryExecutor<CurrencyLookupDto>(m_DatabaseProvider).GetEntities("Currency.sql", whereClause);
        }

        /// <summary>
        /// Unfiltered DocumentCode entries. CdsDocumentCode is a separate lookup with its own DTO
        /// and script.
        /// </summary>
        public IList<DocumentCodeLookupDto> GetDocumentCodeLookups()
        {
            return new QueryExecutor<DocumentCodeLookupDto>(m_DatabaseProvider).GetEntities("DocumentCode.sql");
        }
        
        /// <summary>
        /// DocumentCode.sql with the caller's whereClause.
        /// </summary>
        public IList<DocumentCodeLookupDto> GetDocumentCodeLookups(string whereClause)
        {
            return new QueryExecutor<DocumentCodeLookupDto>(m_DatabaseProvider).GetEntities("DocumentCode.sql", whereClause);
        }
        
        /// <summary>
        /// DocumentStatus entries with no filter. CdsDocumentStatus is read separately.
        /// </summary>
        public IList<DocumentStatusLookupDto> GetDocumentStatusLookups()
        {
            return new QueryExecutor<DocumentStatusLookupDto>(m_DatabaseProvider).GetEntities("DocumentStatus.sql");
        }
        
        /// <summary>
        /// DocumentStatus.sql filtered by the caller's clause.
        /// </summary>
        public IList<DocumentStatusLookupDto> GetDocumentStatusLookups(string whereClause)
        {
            return new QueryExecutor<DocumentStatusLookupDto>(m_DatabaseProvider).GetEntities("DocumentStatus.sql", whereClause);
        }

        /// <summary>
        /// Unfiltered DutyRate entries from DutyRate.sql.
        /// </summary>
        public IList<DutyRateLookupDto> GetDutyRateLookups()
        {
            return new QueryExecutor<DutyRateLookupDto>(m_DatabaseProvider).GetEntities("DutyRate.sql");
        }

        /// <summary>
        /// DutyRate.sql with the caller's whereClause passed on.
        /// </summary>
        public IList<DutyRateLookupDto> GetDutyRateLookups(string whereClause)
        {
            return new QueryExecutor<DutyRateLookupDto>(m_DatabaseProvider).GetEntities("DutyRate.sql", whereClause);
        }

        /// <summary>
        /// DutyType entries with no filter.
        /// </summary>
        public IList<DutyTypeLookupDto> GetDutyTypeLookups()
        {
            return new QueryExecutor<DutyTypeLookupDto>(m_DatabaseProvider).GetEntities("DutyType.sql");
        }

        /// <summary>
        /// DutyType.sql narrowed by the given clause.
        /// </summary>
        public IList<DutyTypeLookupDto> GetDutyTypeLookups(string whereClause)
        {
            return new QueryExecutor<DutyTypeLookupDto>(m_DatabaseProvider).GetEntities("DutyType.sql", whereClause);
        }

        /// <summary>
        /// PackageKind entries with no filter. CdsPackageType is a distinct lookup with its own
        /// script.
        /// </summary>
        public IList<PackageKindLookupDto> GetPackageKindLookups()
        {
            return new QueryExecutor<PackageKindLookupDto>(m_DatabaseProvider).GetEntities("PackageKind.sql");
        }

        /// <summary>
        /// PackageKind.sql with the caller's filter.
        /// </summary>
        public IList<PackageKindLookupDto> GetPackageKindLookups(string whereClause)
        {
            return new QueryExecutor<PackageKindLookupDto>(m_DatabaseProvider).GetEntities("PackageKind.sql", whereClause);
        }

        /// <summary>
        /// PreferenceCode entries with no filter. CdsPreference reads a different script.
        /// </summary>
        public IList<PreferenceCodeLookupDto> GetPreferenceCodeLookups()
        {
            return new QueryExecutor<PreferenceCodeLookupDto>(m_DatabaseProvider).GetEntities("PreferenceCode.sql");
        }

        /// <summary>
        /// PreferenceCode.sql with the caller's whereClause.
        /// </summary>
        public IList<PreferenceCodeLookupDto> GetPreferenceCodeLookups(string whereClause)
        {
            return new QueryExecutor<PreferenceCodeLookupDto>(m_DatabaseProvider).GetEntities("PreferenceCode.sql", whereClause);
        }

        /// <summary>
        /// ValuationAdjustmentCode entries from their own script, unfiltered.
        /// </summary>
        public IList<ValuationAdjustmentCodeLookupDto> GetValuationAdjustmentCodeLookups()
        {
            return new QueryExecutor<ValuationAdjustmentCodeLookupDto>(m_DatabaseProvider).GetEntities("ValuationAdjustmentCode.sql");
        }

        /// <summary>
        /// ValuationAdjustmentCode.sql with the caller's clause forwarded.
        /// </summary>
        public IList<ValuationAdjustmentCodeLookupDto> GetValuationAdjustmentCodeLookups(string whereClause)
        {
            return new QueryExecutor<ValuationAdjustmentCodeLookupDto>(m_DatabaseProvider).GetEntities("ValuationAdjustmentCode.sql", whereClause);
        }

        /// <summary>
        /// ValuationMethod entries via an inline file name. CdsValuationMethod, further down, takes
        /// its query from LookupsQueries instead.
        /// </summary>
        public IList<ValuationMethodLookupDto> GetValuationMethodLookups()
        {
            return new QueryExecutor<ValuationMethodLookupDto>(m_DatabaseProvider).GetEntities("ValuationMethod.sql");
        }

        /// <summary>
        /// ValuationMethod.sql with the caller's whereClause.
        /// </summary>
        public IList<ValuationMethodLookupDto> GetValuationMethodLookups(string whereClause)
        {
            return new QueryExecutor<ValuationMethodLookupDto>(m_DatabaseProvider).GetEntities("ValuationMethod.sql", whereClause);
        }

        /// <summary>
        /// VatRate entries with no filter. JobCostingVatCode is a separate lookup.
        /// </summary>
        public IList<VatRateLookupDto> GetVatRateLookups()
        {
            return new QueryExecutor<VatRateLookupDto>(m_DatabaseProvider).GetEntities("VatRate.sql");
        }

        /// <summary>
        /// VatRate.sql filtered by the caller.
        /// </summary>
        public IList<VatRateLookupDto> GetVatRateLookups(string whereClause)
        {
            return new QueryExecutor<VatRateLookupDto>(m_DatabaseProvider).GetEntities("VatRate.sql", whereClause);
        }

        /// <summary>
        /// IncoTerm entries with no filter. CdsDeliveryTerm has its own DTO and script.
        /// </summary>
        public IList<IncoTermLookupDto> GetIncoTermLookups()
        {
            return new QueryExecutor<IncoTermLookupDto>(m_DatabaseProvider).GetEntities("IncoTerm.sql");
        }

        /// <summary>
        /// IncoTerm.sql with the given whereClause.
        /// </summary>
        public IList<IncoTermLookupDto> GetIncoTermLookups(string whereClause)
        {
            return new QueryExecutor<IncoTermLookupDto>(m_DatabaseProvider).GetEntities("IncoTerm.sql", whereClause);
        }

        /// <summary>
        /// Badge entries with no filter. MessagingBadge is read through a differently named method
        /// and script.
        /// </summary>
        public IList<BadgeLookupDto> GetBadgeLookups()
        {
            return new QueryExecutor<BadgeLookupDto>(m_DatabaseProvider).GetEntities("Badge.sql");
        }

        /// <summary>
        /// Badge.sql narrowed by the caller's clause.
        /// </summary>
        public IList<BadgeLookupDto> GetBadgeLookups(string whereClause)
        {
            return new QueryExecutor<BadgeLookupDto>(m_DatabaseProvider).GetEntities("Badge.sql", whereClause);
        }

        /// <summary>
        /// UnLocation entries from UnLocation.sql, unfiltered.
        /// </summary>
        public IList<UnLocationLookupDto> GetUnLocationLookups()
        {
            return new QueryExecutor<UnLocationLookupDto>(m_DatabaseProvider).GetEntities("UnLocation.sql");
        }

        /// <summary>
        /// UnLocation.sql with the caller's whereClause.
        /// </summary>
        public IList<UnLocationLookupDto> GetUnLocationLookups(string whereClause)
        {
            return new QueryExecutor<UnLocationLookupDto>(m_DatabaseProvider).GetEntities("UnLocation.sql", whereClause);
        }

        /// <summary>
        /// SdcCode entries with no filter.
        /// </summary>
        public IList<SdcCodeLookupDto> GetSdcCodeLookups()
        {
            return new QueryExecutor<SdcCodeLookupDto>(m_DatabaseProvider).GetEntities("SdcCode.sql");
        }

        /// <summary>
        /// SdcCode.sql filtered by the given clause.
        /// </summary>
        public IList<SdcCodeLookupDto> GetSdcCodeLookups(string whereClause)
        {
            return new QueryExecutor<SdcCodeLookupDto>(m_DatabaseProvider).GetEntities("SdcCode.sql", whereClause);
        }

        /// <summary>
        /// AirCarrier entries with no filter. OceanCarrier lives in the Consolidation region.
        /// </summary>
        public IList<AirCarrierLookupDto> GetAirCarrierLookups()
        {
            return new QueryExecutor<AirCarrierLookupDto>(m_DatabaseProvider).GetEntities("AirCarrier.sql");
        }

        /// <summary>
        /// AirCarrier.sql with the caller's whereClause.
        /// </summary>
        public IList<AirCarrierLookupDto> GetAirCarrierLookups(string whereClause)
        {
            return new QueryExecutor<AirCarrierLookupDto>(m_DatabaseProvider).GetEntities("AirCarrier.sql", whereClause);
        }

        /// <summary>
        /// Agent entries from Agent.sql, unfiltered.
        /// </summary>
        public IList<AgentLookupDto> GetAgentLookups()
        {
            return new QueryExecutor<AgentLookupDto>(m_DatabaseProvider).GetEntities("Agent.sql");
        }

        /// <summary>
        /// Agent.sql narrowed by the caller's filter.
        /// </summary>
        public IList<AgentLookupDto> GetAgentLookups(string whereClause)
        {
            return new QueryExecutor<AgentLookupDto>(m_DatabaseProvider).GetEntities("Agent.sql", whereClause);
        }

        /// <summary>
        /// Shed entries with no filter.
        /// </summary>
        public IList<ShedLookupDto> GetShedLookups()
        {
            return new QueryExecutor<ShedLookupDto>(m_DatabaseProvider).GetEntities("Shed.sql");
        }

        /// <summary>
        /// Shed.sql with the given whereClause.
        /// </summary>
        public IList<ShedLookupDto> GetShedLookups(string whereClause)
        {
            return new QueryExecutor<ShedLookupDto>(m_DatabaseProvider).GetEntities("Shed.sql", whereClause);
        }

        /// <summary>
        /// CustomsStatus entries with no filter.
        /// </summary>
        public IList<CustomsStatusLookupDto> GetCustomsStatusLookups()
        {
            return new QueryExecutor<CustomsStatusLookupDto>(m_DatabaseProvider).GetEntities("CustomsStatus.sql");
        }

        /// <summary>
        /// CustomsStatus.sql filtered by the caller.
        /// </summary>
        public IList<CustomsStatusLookupDto> GetCustomsStatusLookups(string whereClause)
        {
            return new QueryExecutor<CustomsStatusLookupDto>(m_DatabaseProvider).GetEntities("CustomsStatus.sql", whereClause);
        }

        /// <summary>
        /// DeclarationType entries with no filter. NctsDeclarationType and CdsDeclarationType are
        /// separate lookups with their own scripts.
        /// </summary>
        public IList<DeclarationTypeLookupDto> GetDeclarationTypeLookups()
        {
            return new QueryExecutor<DeclarationTypeLookupDto>(m_DatabaseProvider).GetEntities("DeclarationType.sql");
        }

        /// <summary>
        /// DeclarationType.sql with the caller's clause.
        /// </summary>
        public IList<DeclarationTypeLookupDto> GetDeclarationTypeLookups(string whereClause)
        {
            return new QueryExecutor<DeclarationTypeLookupDto>(m_DatabaseProvider).GetEntities("DeclarationType.sql", whereClause);
        }

        /// <summary>
        /// EntryRoute entries from EntryRoute.sql, unfiltered.
        /// </summary>
        public IList<EntryRouteLookupDto> GetEntryRouteLookups()
        {
            return new QueryExecutor<EntryRouteLookupDto>(m_DatabaseProvider).GetEntities("EntryRoute.sql");
        }

        /// <summary>
        /// EntryRoute.sql with the caller's whereClause.
        /// </summary>
        public IList<EntryRouteLookupDto> GetEntryRouteLookups(string whereClause)
        {
            return new QueryExecutor<EntryRouteLookupDto>(m_DatabaseProvider).GetEntities("EntryRoute.sql", whereClause);
        }

        /// <summary>
        /// TransportMode entries with no filter. SafetyAndSecurityTransportMode is a separate
        /// lookup.
        /// </summary>
        public IList<TransportModeLookupDto> GetTransportModeLookups()
        {
            return new QueryExecutor<TransportModeLookupDto>(m_DatabaseProvider).GetEntities("TransportMode.sql");
        }

        /// <summary>
        /// TransportMode.sql narrowed by the given clause.
        /// </summary>
        public IList<TransportModeLookupDto> GetTransportModeLookups(string whereClause)
        {
            return new QueryExecutor<TransportModeLookupDto>(m_DatabaseProvider).GetEntities("TransportMode.sql", whereClause);
        }
        
        /// <summary>
        /// Representation entries with no filter. CdsRepresentation reads a LookupsQueries member
        /// instead.
        /// </summary>
        public IList<RepresentationLookupDto> GetRepresentationLookups()
        {
            return new QueryExecutor<RepresentationLookupDto>(m_DatabaseProvider).GetEntities("Representation.sql");
        }

        /// <summary>
        /// Representation.sql with the caller's filter.
        /// </summary>
        public IList<RepresentationLookupDto> GetRepresentationLookups(string whereClause)
        {
            return new QueryExecutor<RepresentationLookupDto>(m_DatabaseProvider).GetEntities("Representation.sql", whereClause);
        }

        /// <summary>
        /// EuCustomsOffice entries from their own script, unfiltered.
        /// </summary>
        public IList<EuCustomsOfficeLookupDto> GetEuCustomsOfficeLookups()
        {
            return new QueryExecutor<EuCustomsOfficeLookupDto>(m_DatabaseProvider).GetEntities("EuCustomsOffice.sql");
        }

        /// <summary>
        /// EuCustomsOffice.sql with the caller's whereClause.
        /// </summary>
        public IList<EuCustomsOfficeLookupDto> GetEuCustomsOfficeLookups(string whereClause)
        {
            return new QueryExecutor<EuCustomsOfficeLookupDto>(m_DatabaseProvider).GetEntities("EuCustomsOffice.sql", whereClause);
        }

        /// <summary>
        /// StatusOfExportEntry entries with no filter.
        /// </summary>
        public IList<StatusOfExportEntryLookupDto> GetStatusOfExportEntryLookups()
        {
            return new QueryExecutor<StatusOfExportEntryLookupDto>(m_DatabaseProvider).GetEntities("StatusOfExportEntry.sql");
        }

        /// <summary>
        /// StatusOfExportEntry.sql filtered by the caller.
        /// </summary>
        public IList<StatusOfExportEntryLookupDto> GetStatusOfExportEntryLookups(string whereClause)
        {
            return new QueryExecutor<StatusOfExportEntryLookupDto>(m_DatabaseProvider).GetEntities("StatusOfExportEntry.sql", whereClause);
        }

        /// <summary>
        /// AiStatementCode has only this unfiltered form in this class, so callers wanting a subset
        /// must filter the returned list themselves. CdsAiStatementCode does offer both forms.
        /// </summary>
        public IList<AiStatementCodeLookupDto> GetAiStatementCodeLookups()
        {
            return new QueryExecutor<AiStatementCodeLookupDto>(m_DatabaseProvider).GetEntities("AiStatementCode.sql");
        }

        /// <summary>
        /// ExternalJobReferenceType entries with no filter.
        /// </summary>
        public IList<ExternalJobReferenceTypeLookupDto> GetExternalJobReferenceTypeLookups()
        {
            return new QueryExecutor<ExternalJobReferenceTypeLookupDto>(m_DatabaseProvider).GetEntities("ExternalJobReferenceType.sql");
        }

        /// <summary>
        /// ExternalJobReferenceType.sql with the caller's clause.
        /// </summary>
        public IList<ExternalJobReferenceTypeLookupDto> GetExternalJobReferenceTypeLookups(string whereClause)
        {
            return new QueryExecutor<ExternalJobReferenceTypeLookupDto>(m_DatabaseProvider).GetEntities("ExternalJobReferenceType.sql", whereClause);
        }

        /// <summary>
        /// ExchangeRate entries with no filter. JobCostingExchangeRate is read from a different
        /// script.
        /// </summary>
        public IList<ExchangeRateLookupDto> GetExchangeRateLookups()
        {
            return new QueryExecutor<ExchangeRateLookupDto>(m_DatabaseProvider).GetEntities("ExchangeRate.sql");
        }

        /// <summary>
        /// ExchangeRate.sql narrowed by the caller's whereClause.
        /// </summary>
        public IList<ExchangeRateLookupDto> GetExchangeRateLookups(string whereClause)
        {
            return new QueryExecutor<ExchangeRateLookupDto>(m_DatabaseProvider).GetEntities("ExchangeRate.sql", whereClause);
        }

        /// <summary>
        /// PreviousDocumentClass entries, unfiltered.
        /// </summary>
        public IList<PreviousDocumentClassLookupDto> GetPreviousDocumentClassLookups()
        {
            return new QueryExecutor<PreviousDocumentClassLookupDto>(m_DatabaseProvider).GetEntities("PreviousDocumentClass.sql");
        }

        /// <summary>
        /// PreviousDocumentClass.sql with the given filter.
        /// </summary>
        public IList<PreviousDocumentClassLookupDto> GetPreviousDocumentClassLookups(string whereClause)
        {
            return new QueryExecutor<PreviousDocumentClassLookupDto>(m_DatabaseProvider).GetEntities("PreviousDocumentClass.sql", whereClause);
        }

        /// <summary>
        /// PreviousDocumentType entries with no filter. The Ncts and Cds previous-document lookups
        /// each have their own DTO and script.
        /// </summary>
        public IList<PreviousDocumentTypeLookupDto> GetPreviousDocumentTypeLookups()
        {
            return new QueryExecutor<PreviousDocumentTypeLookupDto>(m_DatabaseProvider).GetEntities("PreviousDocumentType.sql");
        }

        /// <summary>
        /// PreviousDocumentType.sql with the caller's clause.
        /// </summary>
        public IList<PreviousDocumentTypeLookupDto> GetPreviousDocumentTypeLookups(string whereClause)
        {
            return new QueryExecutor<PreviousDocumentTypeLookupDto>(m_DatabaseProvider).GetEntities("PreviousDocumentType.sql", whereClause);
        }

        /// <summary>
        /// ProductCode entries from ProductCode.sql, unfiltered.
        /// </summary>
        public IList<ProductCodeLookupDto> GetProductCodeLookups()
        {
            return new QueryExecutor<ProductCodeLookupDto>(m_DatabaseProvider).GetEntities("ProductCode.sql");
        }

        /// <summary>
        /// ProductCode.sql filtered by the caller.
        /// </summary>
        public IList<ProductCodeLookupDto> GetProductCodeLookups(string whereClause)
        {
            return new QueryExecutor<ProductCodeLookupDto>(m_DatabaseProvider).GetEntities("ProductCode.sql", whereClause);
        }

        /// <summary>
        /// Account entries with no filter.
        /// </summary>
        public IList<AccountLookupDto> GetAccountLookups()
        {
            return new QueryExecutor<AccountLookupDto>(m_DatabaseProvider).GetEntities("Account.sql");
        }

        /// <summary>
        /// Account.sql with the caller's whereClause.
        /// </summary>
        public IList<AccountLookupDto> GetAccountLookups(string whereClause)
        {
            return new QueryExecutor<AccountLookupDto>(m_DatabaseProvider).GetEntities("Account.sql", whereClause);
        }

        /// <summary>
        /// AccountContact entries with no filter.
        /// </summary>
        public IList<AccountContactLookupDto> GetAccountContactLookups()
        {
            return new QueryExecutor<AccountContactLookupDto>(m_DatabaseProvider).GetEntities("AccountContact.sql");
        }

        /// <summary>
        /// AccountContact.sql narrowed by the given clause.
        /// </summary>
        public IList<AccountContactLookupDto> GetAccountContactLookups(string whereClause)
        {
            return new QueryExecutor<AccountContactLookupDto>(m_DatabaseProvider).GetEntities("AccountContact.sql", whereClause);
        }

        /// <summary>
        /// WarehousePremises entries, unfiltered.
        /// </summary>
        public IList<WarehousePremisesLookupDto> GetWarehousePremisesLookups()
        {
            return new QueryExecutor<WarehousePremisesLookupDto>(m_DatabaseProvider).GetEntities("WarehousePremises.sql");
        }

        /// <summary>
        /// WarehousePremises.sql with the caller's filter.
        /// </summary>
        public IList<WarehousePremisesLookupDto> GetWarehousePremisesLookups(string whereClause)
        {
            return new QueryExecutor<WarehousePremisesLookupDto>(m_DatabaseProvider).GetEntities("WarehousePremises.sql", whereClause);
        }

        /// <summary>
        /// WarehouseAuthorisation entries with no filter.
        /// </summary>
        public IList<WarehouseAuthorisationLookupDto> GetWarehouseAuthorisationLookups()
        {
            return new QueryExecutor<WarehouseAuthorisationLookupDto>(m_DatabaseProvider).GetEntities("WarehouseAuthorisation.sql");
        }

        /// <summary>
        /// WarehouseAuthorisation.sql with the caller's whereClause.
        /// </summary>
        public IList<WarehouseAuthorisationLookupDto> GetWarehouseAuthorisationLookups(string whereClause)
        {
            return new QueryExecutor<WarehouseAuthorisationLookupDto>(m_DatabaseProvider).GetEntities("WarehouseAuthorisation.sql", whereClause);
        }

        /// <summary>
        /// WarehouseSite entries with no filter.
        /// </summary>
        public IList<WarehouseSiteLookupDto> GetWarehouseSiteLookups()
        {
            return new QueryExecutor<WarehouseSiteLookupDto>(m_DatabaseProvider).GetEntities("WarehouseSite.sql");
        }

        /// <summary>
        /// WarehouseSite.sql filtered by the caller.
        /// </summary>
        public IList<WarehouseSiteLookupDto> GetWarehouseSiteLookups(string whereClause)
        {
            return new QueryExecutor<WarehouseSiteLookupDto>(m_DatabaseProvider).GetEntities("WarehouseSite.sql", whereClause);
        }

        /// <summary>
        /// ShipmentType entries, unfiltered.
        /// </summary>
        public IList<ShipmentTypeLookupDto> GetShipmentTypeLookups()
        {
            return new QueryExecutor<ShipmentTypeLookupDto>(m_DatabaseProvider).GetEntities("ShipmentType.sql");
        }

        /// <summary>
        /// ShipmentType.sql with the given clause.
        /// </summary>
        public IList<ShipmentTypeLookupDto> GetShipmentTypeLookups(string whereClause)
        {
            return new QueryExecutor<ShipmentTypeLookupDto>(m_DatabaseProvider).GetEntities("ShipmentType.sql", whereClause);
        }

        /// <summary>
        /// ShipmentCategory entries with no filter.
        /// </summary>
        public IList<ShipmentCategoryLookupDto> GetShipmentCategoryLookups()
        {
            return new QueryExecutor<ShipmentCategoryLookupDto>(m_DatabaseProvider).GetEntities("ShipmentCategory.sql");
        }

        /// <summary>
        /// ShipmentCategory.sql with the caller's whereClause.
        /// </summary>
        public IList<ShipmentCategoryLookupDto> GetShipmentCategoryLookups(string whereClause)
        {
            return new QueryExecutor<ShipmentCategoryLookupDto>(m_DatabaseProvider).GetEntities("ShipmentCategory.sql", whereClause);
        }

        /// <summary>
        /// ShipmentState entries with no filter.
        /// </summary>
        public IList<ShipmentStateLookupDto> GetShipmentStateLookups()
        {
            return new QueryExecutor<ShipmentStateLookupDto>(m_DatabaseProvider).GetEntities("ShipmentState.sql");
        }

        /// <summary>
        /// ShipmentState.sql narrowed by the caller.
        /// </summary>
        public IList<ShipmentStateLookupDto> GetShipmentStateLookups(string whereClause)
        {
            return new QueryExecutor<ShipmentStateLookupDto>(m_DatabaseProvider).GetEntities("ShipmentState.sql", whereClause);
        }

        /// <summary>
        /// CommunityTransit entries from their own script, unfiltered.
        /// </summary>
        public IList<CommunityTransitLookupDto> GetCommunityTransitLookups()
        {
            return new QueryExecutor<CommunityTransitLookupDto>(m_DatabaseProvider).GetEntities("CommunityTransit.sql");
        }

        /// <summary>
        /// CommunityTransit.sql with the caller's filter.
        /// </summary>
        public IList<CommunityTransitLookupDto> GetCommunityTransitLookups(string whereClause)
        {
            return new QueryExecutor<CommunityTransitLookupDto>(m_DatabaseProvider).GetEntities("CommunityTransit.sql", whereClause);
        }
        
        #region Tax

        /// <summary>
        /// TaxRate entries with no filter.
        /// </summary>
        public IList<TaxRateLookupDto> GetTaxRateLookups()
        {
            return new QueryExecutor<TaxRateLookupDto>(m_DatabaseProvider).GetEntities("TaxRate.sql");
        }

        /// <summary>
        /// TaxRate.sql with the caller's whereClause.
        /// </summary>
        public IList<TaxRateLookupDto> GetTaxRateLookups(string whereClause)
        {
            return new QueryExecutor<TaxRateLookupDto>(m_DatabaseProvider).GetEntities("TaxRate.sql", whereClause);
        }

        /// <summary>
        /// TaxType entries with no filter. CdsTaxType is a separate lookup.
        /// </summary>
        public IList<TaxTypeLookupDto> GetTaxTypeLookups()
        {
            return new QueryExecutor<TaxTypeLookupDto>(m_DatabaseProvider).GetEntities("TaxType.sql");
        }

        /// <summary>
        /// TaxType.sql filtered by the given clause.
        /// </summary>
        public IList<TaxTypeLookupDto> GetTaxTypeLookups(string whereClause)
        {
            return new QueryExecutor<TaxTypeLookupDto>(m_DatabaseProvider).GetEntities("TaxType.sql", whereClause);
        }

        /// <summary>
        /// The script here is OverrideCode.sql, not a name built from the method, so a search for
        /// TaxOverrideCode.sql finds nothing. Both overloads must keep the same file name.
        /// </summary>
        public IList<TaxOverrideCodeLookupDto> GetTaxOverrideCodeLookups()
        {
            return new QueryExecutor<TaxOverrideCodeLookupDto>(m_DatabaseProvider).GetEntities("OverrideCode.sql");
        }

        /// <summary>
        /// OverrideCode.sql with the caller's whereClause, matching the unfiltered form.
        /// </summary>
        public IList<TaxOverrideCodeLookupDto> GetTaxOverrideCodeLookups(string whereClause)
        {
            return new QueryExecutor<TaxOverrideCodeLookupDto>(m_DatabaseProvider).GetEntities("OverrideCode.sql", whereClause);
        }

        /// <summary>
        /// MethodOfPayment entries with no filter. CdsMethodOfPayment reads its own script.
        /// </summary>
        public IList<MethodOfPaymentLookupDto> GetMethodOfPaymentLookups()
        {
            return new QueryExecutor<MethodOfPaymentLookupDto>(m_DatabaseProvider).GetEntities("MethodOfPayment.sql");
        }

        /// <summary>
        /// MethodOfPayment.sql narrowed by the caller.
        /// </summary>
        public IList<MethodOfPaymentLookupDto> GetMethodOfPaymentLookups(string whereClause)
        {
            return new QueryExecutor<MethodOfPaymentLookupDto>(m_DatabaseProvider).GetEntities("MethodOfPayment.sql", whereClause);
        }

        /// <summary>
        /// TaxPaymentMethod entries, unfiltered.
        /// </summary>
        public IList<TaxPaymentMethodLookupDto> GetTaxPaymentMethodLookups()
        {
            return new QueryExecutor<TaxPaymentMethodLookupDto>(m_DatabaseProvider).GetEntities("TaxPaymentMethod.sql");
        }

        /// <summary>
        /// TaxPaymentMethod.sql with the given filter.
        /// </summary>
        public IList<TaxPaymentMethodLookupDto> GetTaxPaymentMethodLookups(string whereClause)
        {
            return new QueryExecutor<TaxPaymentMethodLookupDto>(m_DatabaseProvider).GetEntities("TaxPaymentMethod.sql", whereClause);
        }
        #endregion

        /// <summary>
        /// DanPrefix entries with no filter.
        /// </summary>
        public IList<DanPrefixLookupDto> GetDanPrefixLookups()
        {
            return new QueryExecutor<DanPrefixLookupDto>(m_DatabaseProvider).GetEntities("DanPrefix.sql");
        }

        /// <summary>
        /// DanPrefix.sql with the caller's whereClause.
        /// </summary>
        public IList<DanPrefixLookupDto> GetDanPrefixLookups(string whereClause)
        {
            return new QueryExecutor<DanPrefixLookupDto>(m_DatabaseProvider).GetEntities("DanPrefix.sql", whereClause);
        }
        
        /// <summary>
        /// Supervising-office entries, unfiltered, from the script that matches the DTO name.
        /// </summary>
        public IList<QuasalixSupervisingOfficeLookupDto> GetQuasalixSupervisingOfficeLookups()
        {
            return new QueryExecutor<QuasalixSupervisingOfficeLookupDto>(m_DatabaseProvider).GetEntities("QuasalixSupervisingOffice.sql");
        }

        /// <summary>
        /// Same supervising-office script, filtered by the caller's clause.
        /// </summary>
        public IList<QuasalixSupervisingOfficeLookupDto> GetQuasalixSupervisingOfficeLookups(string whereClause)
        {
            return new QueryExecutor<QuasalixSupervisingOfficeLookupDto>(m_DatabaseProvider).GetEntities("QuasalixSupervisingOffice.sql", whereClause);
        }

        #region SubDivision
        /// <summary>
        /// SubDivision entries with no filter.
        /// </summary>
        public IList<SubDivisionLookupDto> GetSubDivisionLookups()
        {
            return new QueryExecutor<SubDivisionLookupDto>(m_DatabaseProvider).GetEntities("SubDivision.sql");
        }

        /// <summary>
        /// SubDivision.sql with the caller's whereClause.
        /// </summary>
        public IList<SubDivisionLookupDto> GetSubDivisionLookups(string whereClause)
        {
            return new QueryExecutor<SubDivisionLookupDto>(m_DatabaseProvider).GetEntities("SubDivision.sql", whereClause);
        }
        #endregion

        /// <summary>
        /// FecInstruction entries, unfiltered.
        /// </summary>
        public IList<FecInstructionLookupDto> GetFecInstructionLookups()
        {
            return new QueryExecutor<FecInstructionLookupDto>(m_DatabaseProvider).GetEntities("FecInstruction.sql");
        }

        /// <summary>
        /// FecInstruction.sql narrowed by the given clause.
        /// </summary>
        public IList<FecInstructionLookupDto> GetFecInstructionLookups(string whereClause)
        {
            return new QueryExecutor<FecInstructionLookupDto>(m_DatabaseProvider).GetEntities("FecInstruction.sql", whereClause);
        }

        /// <summary>
        /// StockRemovalState entries with no filter.
        /// </summary>
        public IList<StockRemovalStateLookupDto> GetStockRemovalStateLookups()
        {
            return new QueryExecutor<StockRemovalStateLookupDto>(m_DatabaseProvider).GetEntities("StockRemovalState.sql");
        }

        /// <summary>
        /// StockRemovalState.sql with the caller's filter.
        /// </summary>
        public IList<StockRemovalStateLookupDto> GetStockRemovalStateLookups(string whereClause)
        {
            return new QueryExecutor<StockRemovalStateLookupDto>(m_DatabaseProvider).GetEntities("StockRemovalState.sql", whereClause);
        }

        /// <summary>
        /// CpcMeasureGroup entries with no filter.
        /// </summary>
        public IList<CpcMeasureGroupLookupDto> GetCpcMeasureGroupLookups()
        {
            return new QueryExecutor<CpcMeasureGroupLookupDto>(m_DatabaseProvider).GetEntities("CpcMeasureGroup.sql");
        }

        /// <summary>
        /// CpcMeasureGroup.sql with the caller's whereClause.
        /// </summary>
        public IList<CpcMeasureGroupLookupDto> GetCpcMeasureGroupLookups(string whereClause)
        {
            return new QueryExecutor<CpcMeasureGroupLookupDto>(m_DatabaseProvider).GetEntities("CpcMeasureGroup.sql", whereClause);
        }

        /// <summary>
        /// CpcMeasureType entries, unfiltered.
        /// </summary>
        public IList<CpcMeasureTypeLookupDto> GetCpcMeasureTypeLookups()
        {
            return new QueryExecutor<CpcMeasureTypeLookupDto>(m_DatabaseProvider).GetEntities("CpcMeasureType.sql");
        }

        /// <summary>
        /// CpcMeasureType.sql filtered by the caller.
        /// </summary>
        public IList<CpcMeasureTypeLookupDto> GetCpcMeasureTypeLookups(string whereClause)
        {
            return new QueryExecutor<CpcMeasureTypeLookupDto>(m_DatabaseProvider).GetEntities("CpcMeasureType.sql", whereClause);
        }

        /// <summary>
        /// MeasureProcessCode entries with no filter.
        /// </summary>
        public IList<MeasureProcessCodeLookupDto> GetMeasureProcessCodeLookups()
        {
            return new QueryExecutor<MeasureProcessCodeLookupDto>(m_DatabaseProvider).GetEntities("MeasureProcessCode.sql");
        }
        /// <summary>
        /// MeasureProcessCode.sql with the given whereClause.
        /// </summary>
        public IList<MeasureProcessCodeLookupDto> GetMeasureProcessCodeLookups(string whereClause)
        {
            return new QueryExecutor<MeasureProcessCodeLookupDto>(m_DatabaseProvider).GetEntities("MeasureProcessCode.sql", whereClause);
        }

        /// <summary>
        /// CpcMeasureReliefAllowed entries with no filter.
        /// </summary>
        public IList<CpcMeasureReliefAllowedLookupDto> GetCpcMeasureReliefAllowedLookups()
        {
            return new QueryExecutor<CpcMeasureReliefAllowedLookupDto>(m_DatabaseProvider).GetEntities("CpcMeasureReliefAllowed.sql");
        }

        /// <summary>
        /// CpcMeasureReliefAllowed.sql narrowed by the caller.
        /// </summary>
        public IList<CpcMeasureReliefAllowedLookupDto> GetCpcMeasureReliefAllowedLookups(string whereClause)
        {
            return new QueryExecutor<CpcMeasureReliefAllowedLookupDto>(m_DatabaseProvider).GetEntities("CpcMeasureReliefAllowed.sql", whereClause);
        }

        /// <summary>
        /// StockRecordEventType entries, unfiltered.
        /// </summary>
        public IList<StockRecordEventTypeLookupDto> GetStockRecordEventTypeLookups()
        {
            return new QueryExecutor<StockRecordEventTypeLookupDto>(m_DatabaseProvider).GetEntities("StockRecordEventType.sql");
        }

        /// <summary>
        /// StockRecordEventType.sql with the caller's clause.
        /// </summary>
        public IList<StockRecordEventTypeLookupDto> GetStockRecordEventTypeLookups(string whereClause)
        {
            return new QueryExecutor<StockRecordEventTypeLookupDto>(m_DatabaseProvider).GetEntities("StockRecordEventType.sql", whereClause);
        }

        #region Consolidation

        /// <summary>
        /// OceanCarrier entries with no filter, kept apart from AirCarrier.
        /// </summary>
        public IList<OceanCarrierLookupDto> GetOceanCarrierLookups()
        {
            return new QueryExecutor<OceanCarrierLookupDto>(m_DatabaseProvider).GetEntities("OceanCarrier.sql");
        }

        /// <summary>
        /// OceanCarrier.sql with the caller's whereClause.
        /// </summary>
        public IList<OceanCarrierLookupDto> GetOceanCarrierLookups(string whereClause)
        {
            return new QueryExecutor<OceanCarrierLookupDto>(m_DatabaseProvider).GetEntities("OceanCarrier.sql", whereClause);
        }

        /// <summary>
        /// ConsolidationState entries with no filter.
        /// </summary>
        public IList<ConsolidationStateLookupDto> GetConsolidationStateLookups()
        {
            return new QueryExecutor<ConsolidationStateLookupDto>(m_DatabaseProvider).GetEntities("ConsolidationState.sql");
        }

        /// <summary>
        /// ConsolidationState.sql filtered by the given clause.
        /// </summary>
        public IList<ConsolidationStateLookupDto> GetConsolidationStateLookups(string whereClause)
        {
            return new QueryExecutor<ConsolidationStateLookupDto>(m_DatabaseProvider).GetEntities("ConsolidationState.sql", whereClause);
        }

        /// <summary>
        /// ConsolidationType entries, unfiltered.
        /// </summary>
        public IList<ConsolidationTypeLookupDto> GetConsolidationTypeLookups()
        {
            return new QueryExecutor<ConsolidationTypeLookupDto>(m_DatabaseProvider).GetEntities("ConsolidationType.sql");
        }

        /// <summary>
        /// ConsolidationType.sql with the caller's filter.
        /// </summary>
        public IList<ConsolidationTypeLookupDto> GetConsolidationTypeLookups(string whereClause)
        {
            return new QueryExecutor<ConsolidationTypeLookupDto>(m_DatabaseProvider).GetEntities("ConsolidationType.sql", whereClause);
        }
        
        /// <summary>
        /// ConsolidationCategory entries with no filter.
        /// </summary>
        public IList<ConsolidationCategoryLookupDto> GetConsolidationCategoryLookups()
        {
            return new QueryExecutor<ConsolidationCategoryLookupDto>(m_DatabaseProvider).GetEntities("ConsolidationCategory.sql");
        }
        
        /// <summary>
        /// ConsolidationCategory.sql narrowed by the caller.
        /// </summary>
        public IList<ConsolidationCategoryLookupDto> GetConsolidationCategoryLookups(string whereClause)
        {
            return new QueryExecutor<ConsolidationCategoryLookupDto>(m_DatabaseProvider).GetEntities("ConsolidationCategory.sql", whereClause);
        }
        #endregion
        
        #region BookingIn
        /// <summary>
        /// AirWaybillStatus entries with no filter. AirWaybillText is a separate lookup in the
        /// JobCosting region.
        /// </summary>
        public IList<AirWaybillStatusLookupDto> GetAirWaybillStatusLookups()
        {
            return new QueryExecutor<AirWaybillStatusLookupDto>(m_DatabaseProvider).GetEntities("AirWaybillStatus.sql");
        }

        /// <summary>
        /// AirWaybillStatus.sql with the caller's whereClause.
        /// </summary>
        public IList<AirWaybillStatusLookupDto> GetAirWaybillStatusLookups(string whereClause)
        {
            return new QueryExecutor<AirWaybillStatusLookupDto>(m_DatabaseProvider).GetEntities("AirWaybillStatus.sql", whereClause);
        }
        #endregion

        #region Messaging
        /// <summary>
        /// FwbStatus entries, unfiltered.
        /// </summary>
        public IList<FwbStatusLookupDto> GetFwbStatusLookups()
        {
            return new QueryExecutor<FwbStatusLookupDto>(m_DatabaseProvider).GetEntities("FwbStatus.sql");
        }

        /// <summary>
        /// FwbStatus.sql with the given clause.
        /// </summary>
        public IList<FwbStatusLookupDto> GetFwbStatusLookups(string whereClause)
        {
            return new QueryExecutor<FwbStatusLookupDto>(m_DatabaseProvider).GetEntities("FwbStatus.sql", whereClause);
        }

        /// <summary>
        /// IataSpecialHandlingCode entries with no filter.
        /// </summary>
        public IList<IataSpecialHandlingCodeLookupDto> GetIataSpecialHandlingCodeLookups()
        {
            return new QueryExecutor<IataSpecialHandlingCodeLookupDto>(m_DatabaseProvider).GetEntities("IataSpecialHandlingCode.sql");
        }

        /// <summary>
        /// IataSpecialHandlingCode.sql filtered by the caller.
        /// </summary>
        public IList<IataSpecialHandlingCodeLookupDto> GetIataSpecialHandlingCodeLookups(string whereClause)
        {
            return new QueryExecutor<IataSpecialHandlingCodeLookupDto>(m_DatabaseProvider).GetEntities("IataSpecialHandlingCode.sql", whereClause);
        }

        /// <summary>
        /// IataOtherChargeCode entries with no filter. The maintenance variant further down uses
        /// its own DTO and script, so the two lists can differ.
        /// </summary>
        public IList<IataOtherChargeCodeLookupDto> GetIataOtherChargeCodeLookups()
        {
            return new QueryExecutor<IataOtherChargeCodeLookupDto>(m_DatabaseProvider).GetEntities("IataOtherChargeCode.sql");
        }

        /// <summary>
        /// IataOtherChargeCode.sql with the caller's whereClause.
        /// </summary>
        public IList<IataOtherChargeCodeLookupDto> GetIataOtherChargeCodeLookups(string whereClause)
        {
            return new QueryExecutor<IataOtherChargeCodeLookupDto>(m_DatabaseProvider).GetEntities("IataOtherChargeCode.sql", whereClause);
        }

        /// <summary>
        /// The method name uses "Badges" and "Lookup", unlike the "...Lookups" pattern elsewhere,
        /// so callers must use this exact spelling. The script name is singular,
        /// MessagingBadge.sql.
        /// </summary>
        public IList<MessagingBadgeLookupDto> GetMessagingBadgesLookup()
        {
            return new QueryExecutor<MessagingBadgeLookupDto>(m_DatabaseProvider).GetEntities("MessagingBadge.sql");
        }

        /// <summary>
        /// MessagingBadge.sql with the caller's filter, under the same irregular method name.
        /// </summary>
        public IList<MessagingBadgeLookupDto> GetMessagingBadgesLookup(string whereClause)
        {
            return new QueryExecutor<MessagingBadgeLookupDto>(m_DatabaseProvider).GetEntities("MessagingBadge.sql", whereClause);
        }
        #endregion

        #region Maintenance

        /// <summary>
        /// Maintenance form of the other-charge codes, read through
        /// IataOtherChargeCodeMaintenanceLookupDto rather than the plain DTO.
        /// </summary>
        public IList<IataOtherChargeCodeMaintenanceLookupDto> GetIataOtherChargeCodeMaintenanceLookups()
        {
            return new QueryExecutor<IataOtherChargeCodeMaintenanceLookupDto>(m_DatabaseProvider).GetEntities("IataOtherChargeCodeMaintenance.sql");
        }

        /// <summary>
        /// IataOtherChargeCodeMaintenance.sql narrowed by the caller's clause.
        /// </summary>
        public IList<IataOtherChargeCodeMaintenanceLookupDto> GetIataOtherChargeCodeMaintenanceLookups(string whereClause)
        {
            return new QueryExecutor<IataOtherChargeCodeMaintenanceLookupDto>(m_DatabaseProvider).GetEntities("IataOtherChargeCodeMaintenance.sql", whereClause);
        }
        #endregion

        #region ConsignmentSecurityDecaration

        /// <summary>
        /// ConsignmentSecurityDeclarationStatus entries, unfiltered.
        /// </summary>
        public IList<ConsignmentSecurityDeclarationStatusLookupDto> GetConsignmentSecurityDeclarationStatusLookups()
        {
            return new QueryExecutor<ConsignmentSecurityDeclarationStatusLookupDto>(m_DatabaseProvider).GetEntities("ConsignmentSecurityDeclarationStatus.sql");
        }

        /// <summary>
        /// ConsignmentSecurityDeclarationStatus.sql with the caller's whereClause.
        /// </summary>
        public IList<ConsignmentSecurityDeclarationStatusLookupDto> GetConsignmentSecurityDeclarationStatusLookups(string whereClause)
        {
            return new QueryExecutor<ConsignmentSecurityDeclarationStatusLookupDto>(m_DatabaseProvider).GetEntities("ConsignmentSecurityDeclarationStatus.sql", whereClause);
        }

        /// <summary>
        /// The method name lacks the Csd prefix that its DTO carries, and the script is plain
        /// ExemptionCode.sql. The list is typed as CsdExemptionCodeLookupDto.
        /// </summary>
        public IList<CsdExemptionCodeLookupDto> GetExemptionCodeLookups()
        {
            return new QueryExecutor<CsdExemptionCodeLookupDto>(m_DatabaseProvider).GetEntities("ExemptionCode.sql");
        }

        /// <summary>
        /// ExemptionCode.sql filtered by the caller, typed the same way.
        /// </summary>
        public IList<CsdExemptionCodeLookupDto> GetExemptionCodeLookups(string whereClause)
        {
            return new QueryExecutor<CsdExemptionCodeLookupDto>(m_DatabaseProvider).GetEntities("ExemptionCode.sql", whereClause);
        }

        /// <summary>
        /// Screening methods typed as CsdScreeningMethodLookupDto, read from ScreeningMethod.sql
        /// with no filter.
        /// </summary>
        public IList<CsdScreeningMethodLookupDto> GetScreeningMethodLookups()
        {
            return new QueryExecutor<CsdScreeningMethodLookupDto>(m_DatabaseProvider).GetEntities("ScreeningMethod.sql");
        }

        /// <summary>
        /// ScreeningMethod.sql with the given whereClause.
        /// </summary>
        public IList<CsdScreeningMethodLookupDto> GetScreeningMethodLookups(string whereClause)
        {
            return new QueryExecutor<CsdScreeningMethodLookupDto>(m_DatabaseProvider).GetEntities("ScreeningMethod.sql", whereClause);
        }

        /// <summary>
        /// Regulated entity categories typed as CsdRegulatedEntityCategoryLookupDto, with no
        /// filter.
        /// </summary>
        public IList<CsdRegulatedEntityCategoryLookupDto> GetRegulatedEntityCategoryLookups()
        {
            return new QueryExecutor<CsdRegulatedEntityCategoryLookupDto>(m_DatabaseProvider).GetEntities("RegulatedEntityCategory.sql");
        }

        /// <summary>
        /// RegulatedEntityCategory.sql narrowed by the caller.
        /// </summary>
        public IList<CsdRegulatedEntityCategoryLookupDto> GetRegulatedEntityCategoryLookups(string whereClause)
        {
            return new QueryExecutor<CsdRegulatedEntityCategoryLookupDto>(m_DatabaseProvider).GetEntities("RegulatedEntityCategory.sql", whereClause);
        }

        #endregion                    
        
        #region Nctsv5

        /// <summary>
        /// NctsControlResultCode entries, unfiltered.
        /// </summary>
        public IList<NctsControlResultCodeLookupDto> GetNctsControlResultCodeLookups()
        {
            return new QueryExecutor<NctsControlResultCodeLookupDto>(m_DatabaseProvider).GetEntities("NctsControlResultCode.sql");
        }

        /// <summary>
        /// NctsControlResultCode.sql with the caller's whereClause.
        /// </summary>
        public IList<NctsControlResultCodeLookupDto> GetNctsControlResultCodeLookups(string whereClause)
        {
            return new QueryExecutor<NctsControlResultCodeLookupDto>(m_DatabaseProvider).GetEntities("NctsControlResultCode.sql", whereClause);
        }

        /// <summary>
        /// NctsDeclarationType entries with no filter, separate from DeclarationType and
        /// CdsDeclarationType.
        /// </summary>
        public IList<NctsDeclarationTypeLookupDto> GetNctsDeclarationTypeLookups()
        {
            return new QueryExecutor<NctsDeclarationTypeLookupDto>(m_DatabaseProvider).GetEntities("NctsDeclarationType.sql");
        }

        /// <summary>
        /// NctsDeclarationType.sql filtered by the caller.
        /// </summary>
        public IList<NctsDeclarationTypeLookupDto> GetNctsDeclarationTypeLookups(string whereClause)
        {
            return new QueryExecutor<NctsDeclarationTypeLookupDto>(m_DatabaseProvider).GetEntities("NctsDeclarationType.sql", whereClause);
        }

        /// <summary>
        /// NctsGuaranteeType entries with no filter. CdsGuaranteeType reads its own script.
        /// </summary>
        public IList<NctsGuaranteeTypeLookupDto> GetNctsGuaranteeTypeLookups()
        {
            return new QueryExecutor<NctsGuaranteeTypeLookupDto>(m_DatabaseProvider).GetEntities("NctsGuaranteeType.sql");
        }

        /// <summary>
        /// NctsGuaranteeType.sql with the given clause.
        /// </summary>
        public IList<NctsGuaranteeTypeLookupDto> GetNctsGuaranteeTypeLookups(string whereClause)
        {
            return new QueryExecutor<NctsGuaranteeTypeLookupDto>(m_DatabaseProvider).GetEntities("NctsGuaranteeType.sql", whereClause);
        }

        /// <summary>
        /// NctsPreviousDocumentType entries, unfiltered.
        /// </summary>
        public IList<NctsPreviousDocumentTypeLookupDto> GetNctsPreviousDocumentTypeLookups()
        {
            return new QueryExecutor<NctsPreviousDocumentTypeLookupDto>(m_DatabaseProvider).GetEntities("NctsPreviousDocumentType.sql");
        }

        /// <summary>
        /// NctsPreviousDocumentType.sql with the caller's filter.
        /// </summary>
        public IList<NctsPreviousDocumentTypeLookupDto> GetNctsPreviousDocumentTypeLookups(string whereClause)
        {
            return new QueryExecutor<NctsPreviousDocumentTypeLookupDto>(m_DatabaseProvider).GetEntities("NctsPreviousDocumentType.sql", whereClause);
        }

        /// <summary>
        /// NctsProcedureType entries with no filter.
        /// </summary>
        public IList<NctsProcedureTypeLookupDto> GetNctsProcedureTypeLookups()
        {
            return new QueryExecutor<NctsProcedureTypeLookupDto>(m_DatabaseProvider).GetEntities("NctsProcedureType.sql");
        }

        /// <summary>
        /// NctsProcedureType.sql narrowed by the caller.
        /// </summary>
        public IList<NctsProcedureTypeLookupDto> GetNctsProcedureTypeLookups(string whereClause)
        {
            return new QueryExecutor<NctsProcedureTypeLookupDto>(m_DatabaseProvider).GetEntities("NctsProcedureType.sql", whereClause);
        }

        /// <summary>
        /// NctsProducedDocumentCode entries with no filter.
        /// </summary>
        public IList<NctsProducedDocumentCodeLookupDto> GetNctsProducedDocumentCodeLookups()
        {
            return new QueryExecutor<NctsProducedDocumentCodeLookupDto>(m_DatabaseProvider).GetEntities("NctsProducedDocumentCode.sql");
        }

        /// <summary>
        /// NctsProducedDocumentCode.sql with the caller's whereClause.
        /// </summary>
        public IList<NctsProducedDocumentCodeLookupDto> GetNctsProducedDocumentCodeLookups(string whereClause)
        {
            return new QueryExecutor<NctsProducedDocumentCodeLookupDto>(m_DatabaseProvider).GetEntities("NctsProducedDocumentCode.sql", whereClause);
        }

        /// <summary>
        /// NctsSpecialMentionCode entries, unfiltered.
        /// </summary>
        public IList<NctsSpecialMentionCodeLookupDto> GetNctsSpecialMentionCodeLookups()
        {
            return new QueryExecutor<NctsSpecialMentionCodeLookupDto>(m_DatabaseProvider).GetEntities("NctsSpecialMentionCode.sql");
        }

        /// <summary>
        /// NctsSpecialMentionCode.sql filtered by the given clause.
        /// </summary>
        public IList<NctsSpecialMentionCodeLookupDto> GetNctsSpecialMentionCodeLookups(string whereClause)
        {
            return new QueryExecutor<NctsSpecialMentionCodeLookupDto>(m_DatabaseProvider).GetEntities("NctsSpecialMentionCode.sql", whereClause);
        }

        /// <summary>
        /// NctsSpecificCircumstanceIndicator entries with no filter.
        /// </summary>
        public IList<NctsSpecificCircumstanceIndicatorLookupDto> GetNctsSpecificCircumstanceIndicatorLookups()
        {
            return new QueryExecutor<NctsSpecificCircumstanceIndicatorLookupDto>(m_DatabaseProvider).GetEntities("NctsSpecificCircumstanceIndicator.sql");
        }

        /// <summary>
        /// NctsSpecificCircumstanceIndicator.sql with the caller's filter.
        /// </summary>
        public IList<NctsSpecificCircumstanceIndicatorLookupDto> GetNctsSpecificCircumstanceIndicatorLookups(string whereClause)
        {
            return new QueryExecutor<NctsSpecificCircumstanceIndicatorLookupDto>(m_DatabaseProvider).GetEntities("NctsSpecificCircumstanceIndicator.sql", whereClause);
        }

        #endregion                                

        #region DepState

        /// <summary>
        /// DepState entries with no filter.
        /// </summary>
        public IList<DepStateLookupDto> GetDepStateLookups()
        {
            return new QueryExecutor<DepStateLookupDto>(m_DatabaseProvider).GetEntities("DepState.sql");
        }

        /// <summary>
        /// DepState.sql with the caller's whereClause.
        /// </summary>
        public IList<DepStateLookupDto> GetDepStateLookups(string whereClause)
        {
            return new QueryExecutor<DepStateLookupDto>(m_DatabaseProvider).GetEntities("DepState.sql", whereClause);
        }

        #endregion

        #region IcsCode

        /// <summary>
        /// IcsCode entries, unfiltered. IcsDeclarationStatus and IcsDeclarationTemplate are
        /// separate lookups.
        /// </summary>
        public IList<IcsCodeLookupDto> GetIcsCodeLookups()
        {
            return new QueryExecutor<IcsCodeLookupDto>(m_DatabaseProvider).GetEntities("IcsCode.sql");
        }

        /// <summary>
        /// IcsCode.sql narrowed by the caller.
        /// </summary>
        public IList<IcsCodeLookupDto> GetIcsCodeLookups(string whereClause)
        {
            return new QueryExecutor<IcsCodeLookupDto>(m_DatabaseProvider).GetEntities("IcsCode.sql", whereClause);
        }

        #endregion

        #region JobCosting
        /// <summary>
        /// JobCostingStatus entries with no filter.
        /// </summary>
        public IList<JobCostingStatusLookupDto> GetJobCostingStatusLookups()
        {
            return new QueryExecutor<JobCostingStatusLookupDto>(m_DatabaseProvider).GetEntities("JobCostingStatus.sql");
        }

        /// <summary>
        /// JobCostingStatus.sql with the given clause.
        /// </summary>
        public IList<JobCostingStatusLookupDto> GetJobCostingStatusLookups(string whereClause)
        {
            return new QueryExecutor<JobCostingStatusLookupDto>(m_DatabaseProvider).GetEntities("JobCostingStatus.sql", whereClause);
        }
        
        /// <summary>
        /// AccrualStatus entries with no filter.
        /// </summary>
        public IList<AccrualStatusLookupDto> GetAccrualStatusLookups()
        {
            return new QueryExecutor<AccrualStatusLookupDto>(m_DatabaseProvider).GetEntities("AccrualStatus.sql");
        }

        /// <summary>
        /// AccrualStatus.sql with the caller's whereClause.
        /// </summary>
        public IList<AccrualStatusLookupDto> GetAccrualStatusLookups(string whereClause)
        {
            return new QueryExecutor<AccrualStatusLookupDto>(m_DatabaseProvider).GetEntities("AccrualStatus.sql", whereClause);
        }
        
        /// <summary>
        /// SaleStatus entries, unfiltered.
        /// </summary>
        public IList<SaleStatusLookupDto> GetSaleStatusLookups()
        {
            return new QueryExecutor<SaleStatusLookupDto>(m_DatabaseProvider).GetEntities("SaleStatus.sql");
        }

        /// <summary>
        /// SaleStatus.sql filtered by the caller.
        /// </summary>
        public IList<SaleStatusLookupDto> GetSaleStatusLookups(string whereClause)
        {
            return new QueryExecutor<SaleStatusLookupDto>(m_DatabaseProvider).GetEntities("SaleStatus.sql", whereClause);
        }
        
        /// <summary>
        /// JobCostingVatCode entries with no filter, apart from VatRate.
        /// </summary>
        public IList<JobCostingVatCodeLookupDto> GetJobCostingVatCodeLookups()
        {
            return new QueryExecutor<JobCostingVatCodeLookupDto>(m_DatabaseProvider).GetEntities("JobCostingVatCode.sql");
        }

        /// <summary>
        /// JobCostingVatCode.sql with the caller's filter.
        /// </summary>
        public IList<JobCostingVatCodeLookupDto> GetJobCostingVatCodeLookups(string whereClause)
        {
            return new QueryExecutor<JobCostingVatCodeLookupDto>(m_DatabaseProvider).GetEntities("JobCostingVatCode.sql", whereClause);
        }

        /// <summary>
        /// AirWaybillText entries with no filter, placed among the job-costing lookups.
        /// </summary>
        public IList<AirWaybillTextLookupDto> GetAirWaybillTextLookups()
        {
            return new QueryExecutor<AirWaybillTextLookupDto>(m_DatabaseProvider).GetEntities("AirWaybillText.sql");
        }

        /// <summary>
        /// AirWaybillText.sql narrowed by the given clause.
        /// </summary>
        public IList<AirWaybillTextLookupDto> GetAirWaybillTextLookups(string whereClause)
        {
            return new QueryExecutor<AirWaybillTextLookupDto>(m_DatabaseProvider).GetEntities("AirWaybillText.sql", whereClause);
        }
        
        /// <summary>
        /// JobCostingSalesInvoiceStatus entries, unfiltered.
        /// </summary>
        public IList<JobCostingSalesInvoiceStatusLookupDto> GetJobCostingSalesInvoiceStatusLookups()
        {
            return new QueryExecutor<JobCostingSalesInvoiceStatusLookupDto>(m_DatabaseProvider).GetEntities("JobCostingSalesInvoiceStatus.sql");
        }

        /// <summary>
        /// JobCostingSalesInvoiceStatus.sql with the caller's whereClause.
        /// </summary>
        public IList<JobCostingSalesInvoiceStatusLookupDto> GetJobCostingSalesInvoiceStatusLookups(string whereClause)
        {
            return new QueryExecutor<JobCostingSalesInvoiceStatusLookupDto>(m_DatabaseProvider).GetEntities("JobCostingSalesInvoiceStatus.sql", whereClause);
        }
        
        /// <summary>
        /// JobCostingTermsOfPayment entries with no filter.
        /// </summary>
        public IList<JobCostingTermsOfPaymentLookupDto> GetJobCostingTermsOfPaymentLookups()
        {
            return new QueryExecutor<JobCostingTermsOfPaymentLookupDto>(m_DatabaseProvider).GetEntities("JobCostingTermsOfPayment.sql");
        }

        /// <summary>
        /// JobCostingTermsOfPayment.sql filtered by the caller.
        /// </summary>
        public IList<JobCostingTermsOfPaymentLookupDto> GetJobCostingTermsOfPaymentLookups(string whereClause)
        {
            return new QueryExecutor<JobCostingTermsOfPaymentLookupDto>(m_DatabaseProvider).GetEntities("JobCostingTermsOfPayment.sql", whereClause);
        }
        
        /// <summary>
        /// JobCostingChargeCode entries with no filter.
        /// </summary>
        public IList<JobCostingChargeCodeLookupDto> GetJobCostingChargeCodeLookups()
        {
            return new QueryExecutor<JobCostingChargeCodeLookupDto>(m_DatabaseProvider).GetEntities("JobCostingChargeCode.sql");
        }

        /// <summary>
        /// JobCostingChargeCode.sql with the given clause.
        /// </summary>
        public IList<JobCostingChargeCodeLookupDto> GetJobCostingChargeCodeLookups(string whereClause)
        {
            return new QueryExecutor<JobCostingChargeCodeLookupDto>(m_DatabaseProvider).GetEntities("JobCostingChargeCode.sql", whereClause);
        }

        /// <summary>
        /// PurchaseInvoiceStatus entries, unfiltered.
        /// </summary>
        public IList<PurchaseInvoiceStatusLookupDto> GetPurchaseInvoiceStatusLookups()
        {
            return new QueryExecutor<PurchaseInvoiceStatusLookupDto>(m_DatabaseProvider).GetEntities("PurchaseInvoiceStatus.sql");
        }

        /// <summary>
        /// PurchaseInvoiceStatus.sql with the caller's filter.
        /// </summary>
        public IList<PurchaseInvoiceStatusLookupDto> GetPurchaseInvoiceStatusLookups(string whereClause)
        {
            return new QueryExecutor<PurchaseInvoiceStatusLookupDto>(m_DatabaseProvider).GetEntities("PurchaseInvoiceStatus.sql", whereClause);
        }

        /// <summary>
        /// The script is ActualCost.sql, without "Status", although the DTO is
        /// ActualCostStatusLookupDto. Both overloads must keep that file name.
        /// </summary>
        public IList<ActualCostStatusLookupDto> GetActualCostStatusLookups()
        {
            return new QueryExecutor<ActualCostStatusLookupDto>(m_DatabaseProvider).GetEntities("ActualCost.sql");
        }

        /// <summary>
        /// ActualCost.sql with the caller's whereClause, typed as ActualCostStatusLookupDto.
        /// </summary>
        public IList<ActualCostStatusLookupDto> GetActualCostStatusLookups(string whereClause)
        {
            return new QueryExecutor<ActualCostStatusLookupDto>(m_DatabaseProvider).GetEntities("ActualCost.sql", whereClause);
        }
        
        /// <summary>
        /// TransferBatchStatus entries with no filter.
        /// </summary>
        public IList<TransferBatchStatusLookupDto> GetTransferBatchStatusLookups()
        {
            return new QueryExecutor<TransferBatchStatusLookupDto>(m_DatabaseProvider).GetEntities("TransferBatchStatus.sql");
        }

        /// <summary>
        /// TransferBatchStatus.sql narrowed by the caller.
        /// </summary>
        public IList<TransferBatchStatusLookupDto> GetTransferBatchStatusLookups(string whereClause)
        {
            return new QueryExecutor<TransferBatchStatusLookupDto>(m_DatabaseProvider).GetEntities("TransferBatchStatus.sql", whereClause);
        }
        
        /// <summary>
        /// AccountingSystem entries, unfiltered.
        /// </summary>
        public IList<AccountingSystemLookupDto> GetAccountingSystemLookups()
        {
            return new QueryExecutor<AccountingSystemLookupDto>(m_DatabaseProvider).GetEntities("AccountingSystem.sql");
        }

        /// <summary>
        /// AccountingSystem.sql with the given clause.
        /// </summary>
        public IList<AccountingSystemLookupDto> GetAccountingSystemLookups(string whereClause)
        {
            return new QueryExecutor<AccountingSystemLookupDto>(m_DatabaseProvider).GetEntities("AccountingSystem.sql", whereClause);
        }
        
        /// <summary>
        /// MovementGuaranteeStatus entries with no filter.
        /// </summary>
        public IList<MovementGuaranteeStatusLookupDto> GetMovementGuaranteeStatusLookups()
        {
            return new QueryExecutor<MovementGuaranteeStatusLookupDto>(m_DatabaseProvider).GetEntities("MovementGuaranteeStatus.sql");
        }

        /// <summary>
        /// MovementGuaranteeStatus.sql with the caller's whereClause.
        /// </summary>
        public IList<MovementGuaranteeStatusLookupDto> GetMovementGuaranteeStatusLookups(string whereClause)
        {
            return new QueryExecutor<MovementGuaranteeStatusLookupDto>(m_DatabaseProvider).GetEntities("MovementGuaranteeStatus.sql", whereClause);
        }
        
        /// <summary>
        /// JobCostingExchangeRate entries with no filter, apart from the general ExchangeRate
        /// lookup.
        /// </summary>
        public IList<JobCostingExchangeRateLookupDto> GetJobCostingExchangeRateLookups()
        {
            return new QueryExecutor<JobCostingExchangeRateLookupDto>(m_DatabaseProvider).GetEntities("JobCostingExchangeRate.sql");
        }

        /// <summary>
        /// JobCostingExchangeRate.sql filtered by the caller.
        /// </summary>
        public IList<JobCostingExchangeRateLookupDto> GetJobCostingExchangeRateLookups(string whereClause)
        {
            return new QueryExecutor<JobCostingExchangeRateLookupDto>(m_DatabaseProvider).GetEntities("JobCostingExchangeRate.sql", whereClause);
        }
        #endregion 
        
        #region Nctsv2
        /// <summary>
        /// NctsStatus entries, unfiltered.
        /// </summary>
        public IList<NctsStatusLookupDto> GetNctsStatusLookups()
        {
            return new QueryExecutor<NctsStatusLookupDto>(m_DatabaseProvider).GetEntities("NctsStatus.sql");
        }

        /// <summary>
        /// NctsStatus.sql with the caller's filter.
        /// </summary>
        public IList<NctsStatusLookupDto> GetNctsStatusLookups(string whereClause)
        {
            return new QueryExecutor<NctsStatusLookupDto>(m_DatabaseProvider).GetEntities("NctsStatus.sql", whereClause);
        }

        /// <summary>
        /// VehicleRegistration entries with no filter.
        /// </summary>
        public IList<VehicleRegistrationLookupDto> GetVehicleRegistrationLookups()
        {
            return new QueryExecutor<VehicleRegistrationLookupDto>(m_DatabaseProvider).GetEntities("VehicleRegistration.sql");
        }

        /// <summary>
        /// VehicleRegistration.sql narrowed by the given clause.
        /// </summary>
        public IList<VehicleRegistrationLookupDto> GetVehicleRegistrationLookups(string whereClause)
        {
            return new QueryExecutor<VehicleRegistrationLookupDto>(m_DatabaseProvider).GetEntities("VehicleRegistration.sql", whereClause);
        }
        #endregion
        
        #region Notification

        /// <summary>
        /// CdsInternalDeclarationType entries with no filter, distinct from CdsDeclarationType.
        /// </summary>
        public IList<CdsInternalDeclarationTypeLookupDto> GetCdsInternalDeclarationTypeLookups()
        {
            return new QueryExecutor<CdsInternalDeclarationTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsInternalDeclarationType.sql");
        }

        /// <summary>
        /// CdsInternalDeclarationType.sql with the caller's whereClause.
        /// </summary>
        public IList<CdsInternalDeclarationTypeLookupDto> GetCdsInternalDeclarationTypeLookups(string whereClause)
        {
            return new QueryExecutor<CdsInternalDeclarationTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsInternalDeclarationType.sql", whereClause);
        }
        /// <summary>
        /// CdsDeclarationType entries, unfiltered.
        /// </summary>
        public IList<CdsDeclarationTypeLookupDto> GetCdsDeclarationTypeLookups()
        {
            return new QueryExecutor<CdsDeclarationTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsDeclarationType.sql");
        }

        /// <summary>
        /// CdsDeclarationType.sql filtered by the caller.
        /// </summary>
        public IList<CdsDeclarationTypeLookupDto> GetCdsDeclarationTypeLookups(string whereClause)
        {
            return new QueryExecutor<CdsDeclarationTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsDeclarationType.sql", whereClause);
        }

        /// <summary>
        /// CdsDeclarationStatus entries with no filter.
        /// </summary>
        public IList<CdsDeclarationStatusLookupDto> GetCdsDeclarationStatusLookups()
        {
            return new QueryExecutor<CdsDeclarationStatusLookupDto>(m_DatabaseProvider).GetEntities("CdsDeclarationStatus.sql");
        }

        /// <summary>
        /// CdsDeclarationStatus.sql with the given clause.
        /// </summary>
        public IList<CdsDeclarationStatusLookupDto> GetCdsDeclarationStatusLookups(string whereClause)
        {
            return new QueryExecutor<CdsDeclarationStatusLookupDto>(m_DatabaseProvider).GetEntities("CdsDeclarationStatus.sql", whereClause);
        }

        /// <summary>
        /// CdsPackageType entries with no filter, separate from PackageKind.
        /// </summary>
        public IList<CdsPackageTypeLookupDto> GetCdsPackageTypeLookups()
        {
            return new QueryExecutor<CdsPackageTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsPackageType.sql");
        }

        /// <summary>
        /// CdsPackageType.sql with the caller's filter.
        /// </summary>
        public IList<CdsPackageTypeLookupDto> GetCdsPackageTypeLookups(string whereClause)
        {
            return new QueryExecutor<CdsPackageTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsPackageType.sql", whereClause);
        }

        /// <summary>
        /// CdsAuthorisationHolderType entries, unfiltered.
        /// </summary>
        public IList<CdsAuthorisationHolderTypeLookupDto> GetCdsAuthorisationHolderTypeLookups()
        {
            return new QueryExecutor<CdsAuthorisationHolderTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsAuthorisationHolderType.sql");
        }

        /// <summary>
        /// CdsAuthorisationHolderType.sql narrowed by the caller.
        /// </summary>
        public IList<CdsAuthorisationHolderTypeLookupDto> GetCdsAuthorisationHolderTypeLookups(string whereClause)
        {
            return new QueryExecutor<CdsAuthorisationHolderTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsAuthorisationHolderType.sql", whereClause);
        }

      

        /// <summary>
        /// CdsPreviousDocumentType entries with no filter.
        /// </summary>
        public IList<CdsPreviousDocumentTypeLookupDto> GetCdsPreviousDocumentTypeLookups()
        {
            return new QueryExecutor<CdsPreviousDocumentTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsPreviousDocumentType.sql");
        }

        /// <summary>
        /// CdsPreviousDocumentType.sql with the caller's whereClause.
        /// </summary>
        public IList<CdsPreviousDocumentTypeLookupDto> GetCdsPreviousDocumentTypeLookups(string whereClause)
        {
            return new QueryExecutor<CdsPreviousDocumentTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsPreviousDocumentType.sql", whereClause);
        }

        /// <summary>
        /// CdsProcedureCode entries with no filter.
        /// </summary>
        public IList<CdsProcedureCodeLookupDto> GetCdsProcedureCodeLookups()
        {
            return new QueryExecutor<CdsProcedureCodeLookupDto>(m_DatabaseProvider).GetEntities("CdsProcedureCode.sql");
        }

        /// <summary>
        /// CdsProcedureCode.sql filtered by the given clause.
        /// </summary>
        public IList<CdsProcedureCodeLookupDto> GetCdsProcedureCodeLookups(string whereClause)
        {
            return new QueryExecutor<CdsProcedureCodeLookupDto>(m_DatabaseProvider).GetEntities("CdsProcedureCode.sql", whereClause);
        }

        /// <summary>
        /// CdsProcedureAdditionalCode entries, unfiltered.
        /// </summary>
        public IList<CdsProcedureAdditionalCodeLookupDto> GetCdsProcedureAdditionalCodeLookups()
        {
            return new QueryExecutor<CdsProcedureAdditionalCodeLookupDto>(m_DatabaseProvider).GetEntities("CdsProcedureAdditionalCode.sql");
        }

        /// <summary>
        /// CdsProcedureAdditionalCode.sql with the caller's filter.
        /// </summary>
        public IList<CdsProcedureAdditionalCodeLookupDto> GetCdsProcedureAdditionalCodeLookups(string whereClause)
        {
            return new QueryExecutor<CdsProcedureAdditionalCodeLookupDto>(m_DatabaseProvider).GetEntities("CdsProcedureAdditionalCode.sql", whereClause);
        }

        /// <summary>
        /// CdsPreviousDocumentCategory entries with no filter.
        /// </summary>
        public IList<CdsPreviousDocumentCategoryLookupDto> GetCdsPreviousDocumentCategoryLookups()
        {
            return new QueryExecutor<CdsPreviousDocumentCategoryLookupDto>(m_DatabaseProvider).GetEntities("CdsPreviousDocumentCategory.sql");
        }

        /// <summary>
        /// CdsPreviousDocumentCategory.sql narrowed by the caller.
        /// </summary>
        public IList<CdsPreviousDocumentCategoryLookupDto> GetCdsPreviousDocumentCategoryLookups(string whereClause)
        {
            return new QueryExecutor<CdsPreviousDocumentCategoryLookupDto>(m_DatabaseProvider).GetEntities("CdsPreviousDocumentCategory.sql", whereClause);
        }

        /// <summary>
        /// The script name is plural, CdsDeliveryTerms.sql, while the method and DTO use the
        /// singular "DeliveryTerm". Both overloads share that plural file name.
        /// </summary>
        public IList<CdsDeliveryTermLookupDto> GetCdsDeliveryTermLookups()
        {
            return new QueryExecutor<CdsDeliveryTermLookupDto>(m_DatabaseProvider).GetEntities("CdsDeliveryTerms.sql");
        }

        /// <summary>
        /// CdsDeliveryTerms.sql with the caller's whereClause.
        /// </summary>
        public IList<CdsDeliveryTermLookupDto> GetCdsDeliveryTermLookups(string whereClause)
        {
            return new QueryExecutor<CdsDeliveryTermLookupDto>(m_DatabaseProvider).GetEntities("CdsDeliveryTerms.sql", whereClause);
        }

        /// <summary>
        /// CdsGuaranteeType entries with no filter.
        /// </summary>
        public IList<CdsGuaranteeTypeLookupDto> GetCdsGuaranteeTypeLookups()
        {
            return new QueryExecutor<CdsGuaranteeTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsGuaranteeType.sql");
        }

        /// <summary>
        /// CdsGuaranteeType.sql filtered by the caller.
        /// </summary>
        public IList<CdsGuaranteeTypeLookupDto> GetCdsGuaranteeTypeLookups(string whereClause)
        {
            return new QueryExecutor<CdsGuaranteeTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsGuaranteeType.sql", whereClause);
        }

        /// <summary>
        /// CdsDocumentStatus entries, unfiltered.
        /// </summary>
        public IList<CdsDocumentStatusLookupDto> GetCdsDocumentStatusLookups()
        {
            return new QueryExecutor<CdsDocumentStatusLookupDto>(m_DatabaseProvider).GetEntities("CdsDocumentStatus.sql");
        }

        /// <summary>
        /// CdsDocumentStatus.sql with the given clause.
        /// </summary>
        public IList<CdsDocumentStatusLookupDto> GetCdsDocumentStatusLookups(string whereClause)
        {
            return new QueryExecutor<CdsDocumentStatusLookupDto>(m_DatabaseProvider).GetEntities("CdsDocumentStatus.sql", whereClause);
        }

        /// <summary>
        /// CdsDocumentCode entries with no filter.
        /// </summary>
        public IList<CdsDocumentCodeLookupDto> GetCdsDocumentCodeLookups()
        {
            return new QueryExecutor<CdsDocumentCodeLookupDto>(m_DatabaseProvider).GetEntities("CdsDocumentCode.sql");
        }

        /// <summary>
        /// CdsDocumentCode.sql with the caller's filter.
        /// </summary>
        public IList<CdsDocumentCodeLookupDto> GetCdsDocumentCodeLookups(string whereClause)
        {
            return new QueryExecutor<CdsDocumentCodeLookupDto>(m_DatabaseProvider).GetEntities("CdsDocumentCode.sql", whereClause);
        }


        /// <summary>
        /// CdsAiStatementCode entries with no filter. Unlike AiStatementCode, this lookup also has
        /// a filtered overload.
        /// </summary>
        public IList<CdsAiStatementCodeLookupDto> GetCdsAiStatementCodeLookups()
        {
            return new QueryExecutor<CdsAiStatementCodeLookupDto>(m_DatabaseProvider).GetEntities("CdsAiStatementCode.sql");
        }

        /// <summary>
        /// CdsAiStatementCode.sql narrowed by the caller's whereClause.
        /// </summary>
        public IList<CdsAiStatementCodeLookupDto> GetCdsAiStatementCodeLookups(string whereClause)
        {
            return new QueryExecutor<CdsAiStatementCodeLookupDto>(m_DatabaseProvider).GetEntities("CdsAiStatementCode.sql", whereClause);
        }

        /// <summary>
        /// CdsPreference entries with no filter.
        /// </summary>
        public IList<CdsPreferenceLookupDto> GetCdsPreferenceLookups()
        {
            return new QueryExecutor<CdsPreferenceLookupDto>(m_DatabaseProvider).GetEntities("CdsPreference.sql");
        }

        /// <summary>
        /// CdsPreference.sql with the given clause.
        /// </summary>
        public IList<CdsPreferenceLookupDto> GetCdsPreferenceLookups(string whereClause)
        {
            return new QueryExecutor<CdsPreferenceLookupDto>(m_DatabaseProvider).GetEntities("CdsPreference.sql", whereClause);
        }

        /// <summary>
        /// CdsTaxType entries, unfiltered.
        /// </summary>
        public IList<CdsTaxTypeLookupDto> GetCdsTaxTypeLookups()
        {
            return new QueryExecutor<CdsTaxTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsTaxType.sql");
        }

        /// <summary>
        /// CdsTaxType.sql filtered by the caller.
        /// </summary>
        public IList<CdsTaxTypeLookupDto> GetCdsTaxTypeLookups(string whereClause)
        {
            return new QueryExecutor<CdsTaxTypeLookupDto>(m_DatabaseProvider).GetEntities("CdsTaxType.sql", whereClause);
        }

        /// <summary>
        /// CdsMethodOfPayment entries with no filter.
        /// </summary>
        public IList<CdsMethodOfPaymentLookupDto> GetCdsMethodOfPaymentLookups()
        {
            return new QueryExecutor<CdsMethodOfPaymentLookupDto>(m_DatabaseProvider).GetEntities("CdsMethodOfPayment.sql");
        }

        /// <summary>
        /// CdsMethodOfPayment.sql with the caller's whereClause.
        /// </summary>
        public IList<CdsMethodOfPaymentLookupDto> GetCdsMethodOfPaymentLookups(string whereClause)
        {
            return new QueryExecutor<CdsMethodOfPaymentLookupDto>(m_DatabaseProvider).GetEntities("CdsMethodOfPayment.sql", whereClause);
        }

        /// <summary>
        /// CdsSupplyChainActorRole entries with no filter.
        /// </summary>
        public IList<CdsSupplyChainActorRoleLookupDto> GetCdsSupplyChainActorRoleLookups()
        {
            return new QueryExecutor<CdsSupplyChainActorRoleLookupDto>(m_DatabaseProvider).GetEntities("CdsSupplyChainActorRole.sql");
        }

        /// <summary>
        /// CdsSupplyChainActorRole.sql narrowed by the given clause.
        /// </summary>
        public IList<CdsSupplyChainActorRoleLookupDto> GetCdsSupplyChainActorRoleLookups(string whereClause)
        {
            return new QueryExecutor<CdsSupplyChainActorRoleLookupDto>(m_DatabaseProvider).GetEntities("CdsSupplyChainActorRole.sql", whereClause);
        }

        /// <summary>
        /// CdsFiscalReferenceRole entries, unfiltered.
        /// </summary>
        public IList<CdsFiscalReferenceRoleLookupDto> GetCdsFiscalReferenceRoleLookups()
        {
            return new QueryExecutor<CdsFiscalReferenceRoleLookupDto>(m_DatabaseProvider).GetEntities("CdsFiscalReferenceRole.sql");
        }

        /// <summary>
        /// CdsFiscalReferenceRole.sql with the caller's filter.
        /// </summary>
        public IList<CdsFiscalReferenceRoleLookupDto> GetCdsFiscalReferenceRoleLookups(string whereClause)
        {
            return new QueryExecutor<CdsFiscalReferenceRoleLookupDto>(m_DatabaseProvider).GetEntities("CdsFiscalReferenceRole.sql", whereClause);
        }

        /// <summary>
        /// CdsMeasurementUnit entries with no filter.
        /// </summary>
        public IList<CdsMeasurementUnitLookupDto> GetCdsMeasurementUnitLookups()
        {
            return new QueryExecutor<CdsMeasurementUnitLookupDto>(m_DatabaseProvider).GetEntities("CdsMeasurementUnit.sql");
        }

        /// <summary>
        /// CdsMeasurementUnit.sql filtered by the caller.
        /// </summary>
        public IList<CdsMeasurementUnitLookupDto> GetCdsMeasurementUnitLookups(string whereClause)
        {
            return new QueryExecutor<CdsMeasurementUnitLookupDto>(m_DatabaseProvider).GetEntities("CdsMeasurementUnit.sql", whereClause);
        }

        /// <summary>
        /// CdsGoodsLocation entries with no filter.
        /// </summary>
        public IList<CdsGoodsLocationLookupDto> GetCdsGoodsLocationLookups()
        {
            return new QueryExecutor<CdsGoodsLocationLookupDto>(m_DatabaseProvider).GetEntities("CdsGoodsLocation.sql");
        }

        /// <summary>
        /// CdsGoodsLocation.sql with the caller's whereClause.
        /// </summary>
        public IList<CdsGoodsLocationLookupDto> GetCdsGoodsLocationLookups(string whereClause)
        {
            return new QueryExecutor<CdsGoodsLocationLookupDto>(m_DatabaseProvider).GetEntities("CdsGoodsLocation.sql", whereClause);
        }

        /// <summary>
        /// The method name drops the Cds prefix that both its DTO and its script,
        /// CdsAdditionDeduction.sql, carry.
        /// </summary>
        public IList<CdsAdditionDeductionLookupDto> GetAdditionDeductionLookups()
        {
            return new QueryExecutor<CdsAdditionDeductionLookupDto>(m_DatabaseProvider).GetEntities("CdsAdditionDeduction.sql");
        }

        /// <summary>
        /// CdsAdditionDeduction.sql narrowed by the caller, typed as CdsAdditionDeductionLookupDto.
        /// </summary>
        public IList<CdsAdditionDeductionLookupDto> GetAdditionDeductionLookups(string whereClause)
        {
            return new QueryExecutor<CdsAdditionDeductionLookupDto>(m_DatabaseProvider).GetEntities("CdsAdditionDeduction.sql", whereClause);
        }
        #endregion

        #region GDSDeclaration

        /// <summary>
        /// From here on, the query identifier is a LookupsQueries member rather than an inline file
        /// name, and its value is set there. Both overloads read the same member, so one change
        /// there affects both.
        /// </summary>
        public IList<CdsValuationMethodLookupDto> GetCdsValuationMethodLookups()
        {
            return new QueryExecutor<CdsValuationMethodLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsValuationMethod);
        }

        /// <summary>
        /// Same LookupsQueries member as the unfiltered form, with the caller's whereClause added.
        /// </summary>
        public IList<CdsValuationMethodLookupDto> GetCdsValuationMethodLookups(string whereClause)
        {
            return new QueryExecutor<CdsValuationMethodLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsValuationMethod, whereClause);
        }

        /// <summary>
        /// CdsNatureOfTransaction entries, identified through LookupsQueries, unfiltered.
        /// </summary>
        public IList<CdsNatureOfTransactionLookupDto> GetCdsNatureOfTransactionLookups()
        {
            return new QueryExecutor<CdsNatureOfTransactionLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsNatureOfTransaction);
        }

        /// <summary>
        /// LookupsQueries.CdsNatureOfTransaction with the given clause.
        /// </summary>
        public IList<CdsNatureOfTransactionLookupDto> GetCdsNatureOfTransactionLookups(string whereClause)
        {
            return new QueryExecutor<CdsNatureOfTransactionLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsNatureOfTransaction, whereClause);
        }

        /// <summary>
        /// The member read is LookupsQueries.CdsRepresentative, not CdsRepresentation, even though
        /// the method and DTO say "Representation".
        /// </summary>
        public IList<CdsRepresentationLookupDto> GetCdsRepresentationLookups()
        {
            return new QueryExecutor<CdsRepresentationLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsRepresentative);
        }

        /// <summary>
        /// Same CdsRepresentative member, filtered by the caller's whereClause.
        /// </summary>
        public IList<CdsRepresentationLookupDto> GetCdsRepresentationLookups(string whereClause)
        {
            return new QueryExecutor<CdsRepresentationLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsRepresentative, whereClause);
        }


        /// <summary>
        /// DistributedClientSetting entries with no filter, through LookupsQueries.
        /// </summary>
        public IList<DistributedClientSettingLookupDto> GetDistributedClientSettingLookups()
        {
            return new QueryExecutor<DistributedClientSettingLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.DistributedClientSetting);
        }

        /// <summary>
        /// LookupsQueries.DistributedClientSetting with the caller's filter.
        /// </summary>
        public IList<DistributedClientSettingLookupDto> GetDistributedClientSettingLookups(string whereClause)
        {
            return new QueryExecutor<DistributedClientSettingLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.DistributedClientSetting, whereClause);
        }


        /// <summary>
        /// NctsArrivalStatus entries with no filter. Unlike the other Ncts lookups, this one sits
        /// here and uses LookupsQueries.
        /// </summary>
        public IList<NctsArrivalStatusLookupDto> GetNctsArrivalStatusLookups()
        {
            return new QueryExecutor<NctsArrivalStatusLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.NctsArrivalStatus);
        }

        /// <summary>
        /// LookupsQueries.NctsArrivalStatus narrowed by the caller.
        /// </summary>
        public IList<NctsArrivalStatusLookupDto> GetNctsArrivalStatusLookups(string whereClause)
        {
            return new QueryExecutor<NctsArrivalStatusLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.NctsArrivalStatus, whereClause);
        }

        /// <summary>
        /// CdsDeclarationTemplate entries with no filter.
        /// </summary>
        public IList<CdsDeclarationTemplateLookupDto> GetCdsDeclarationTemplateLookups()
        {
            return new QueryExecutor<CdsDeclarationTemplateLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsDeclarationTemplate);
        }
        
        /// <summary>
        /// LookupsQueries.CdsDeclarationTemplate with the given whereClause.
        /// </summary>
        public IList<CdsDeclarationTemplateLookupDto> GetCdsDeclarationTemplateLookups(string whereClause)
        {
            return new QueryExecutor<CdsDeclarationTemplateLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsDeclarationTemplate, whereClause);
        }

        /// <summary>
        /// CdsDeclarationItemFavourite entries, unfiltered.
        /// </summary>
        public IList<CdsDeclarationItemFavouriteLookupDto> GetCdsDeclarationItemFavouriteLookups()
        {
            return new QueryExecutor<CdsDeclarationItemFavouriteLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsDeclarationItemFavourite);
        }
        
        /// <summary>
        /// LookupsQueries.CdsDeclarationItemFavourite filtered by the caller.
        /// </summary>
        public IList<CdsDeclarationItemFavouriteLookupDto> GetCdsDeclarationItemFavouriteLookups(string whereClause)
        {
            return new QueryExecutor<CdsDeclarationItemFavouriteLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsDeclarationItemFavourite, whereClause);
        }

        /// <summary>
        /// CtcStatus entries with no filter.
        /// </summary>
        public IList<CtcStatusLookupDto> GetCtcStatusLookups()
        {
            return new QueryExecutor<CtcStatusLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CtcStatus);
        }

        /// <summary>
        /// LookupsQueries.CtcStatus with the caller's whereClause.
        /// </summary>
        public IList<CtcStatusLookupDto> GetCtcStatusLookups(string whereClause)
        {
            return new QueryExecutor<CtcStatusLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CtcStatus, whereClause);
        }
        
        /// <summary>
        /// CdsDeclarationDataElementName entries with no filter.
        /// </summary>
        public IList<CdsDeclarationDataElementNameLookupDto> GetCdsDeclarationDataElementNameLookups()
        {
            return new QueryExecutor<CdsDeclarationDataElementNameLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsDeclarationDataElementName);
        }

        /// <summary>
        /// LookupsQueries.CdsDeclarationDataElementName narrowed by the given clause.
        /// </summary>
        public IList<CdsDeclarationDataElementNameLookupDto> GetCdsDeclarationDataElementNameLookups(string whereClause)
        {
            return new QueryExecutor<CdsDeclarationDataElementNameLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.CdsDeclarationDataElementName, whereClause);
        }

        #endregion

        #region SafetyAndSecurity

        /// <summary>
        /// SafetyAndSecurityDeclarationStatus entries, unfiltered, via LookupsQueries.
        /// </summary>
        public IList<SafetyAndSecurityDeclarationStatusLookupDto> GetSafetyAndSecurityDeclarationStatusLookups()
        {
            return new QueryExecutor<SafetyAndSecurityDeclarationStatusLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.SafetyAndSecurityDeclarationStatus);
        }
        
        /// <summary>
        /// Same member with the caller's filter.
        /// </summary>
        public IList<SafetyAndSecurityDeclarationStatusLookupDto> GetSafetyAndSecurityDeclarationStatusLookups(string whereClause)
        {
            return new QueryExecutor<SafetyAndSecurityDeclarationStatusLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.SafetyAndSecurityDeclarationStatus, whereClause);
        }

        /// <summary>
        /// SafetyAndSecuritySpecificCircumstanceType entries with no filter.
        /// NctsSpecificCircumstanceIndicator is a separate lookup.
        /// </summary>
        public IList<SafetyAndSecuritySpecificCircumstanceTypeLookupDto> GetSafetyAndSecuritySpecificCircumstanceTypeLookups()
        {
            return new QueryExecutor<SafetyAndSecuritySpecificCircumstanceTypeLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.SafetyAndSecuritySpecificCircumstanceType);
        }
        
        /// <summary>
        /// LookupsQueries.SafetyAndSecuritySpecificCircumstanceType with the caller's whereClause.
        /// </summary>
        public IList<SafetyAndSecuritySpecificCircumstanceTypeLookupDto> GetSafetyAndSecuritySpecificCircumstanceTypeLookups(string whereClause)
        {
            return new QueryExecutor<SafetyAndSecuritySpecificCircumstanceTypeLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.SafetyAndSecuritySpecificCircumstanceType, whereClause);
        }
        
        /// <summary>
        /// SafetyAndSecurityTransportMode entries with no filter, apart from the plain
        /// TransportMode lookup.
        /// </summary>
        public IList<SafetyAndSecurityTransportModeLookupDto> GetSafetyAndSecurityTransportModeLookups()
        {
            return new QueryExecutor<SafetyAndSecurityTransportModeLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.SafetyAndSecurityTransportMode);
        }
        
        /// <summary>
        /// LookupsQueries.SafetyAndSecurityTransportMode filtered by the caller.
        /// </summary>
        public IList<SafetyAndSecurityTransportModeLookupDto> GetSafetyAndSecurityTransportModeLookups(string whereClause)
        {
            return new QueryExecutor<SafetyAndSecurityTransportModeLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.SafetyAndSecurityTransportMode, whereClause);
        }
        #endregion
        
        #region ICS Declaration
        /// <summary>
        /// IcsDeclarationStatus entries, unfiltered, separate from IcsCode.
        /// </summary>
        public IList<IcsDeclarationStatusLookupDto> GetIcsDeclarationStatusLookups()
        {
            return new QueryExecutor<IcsDeclarationStatusLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.IcsDeclarationStatus);
        }

        /// <summary>
        /// LookupsQueries.IcsDeclarationStatus with the given clause.
        /// </summary>
        public IList<IcsDeclarationStatusLookupDto> GetIcsDeclarationStatusLookups(string whereClause)
        {
            return new QueryExecutor<IcsDeclarationStatusLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.IcsDeclarationStatus, whereClause);
        }
        
        /// <summary>
        /// IcsDeclarationTemplate entries with no filter.
        /// </summary>
        public IList<IcsDeclarationTemplateLookupDto> GetIcsDeclarationTemplateLookups()
        {
            return new QueryExecutor<IcsDeclarationTemplateLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.IcsDeclarationTemplate);
        }

        /// <summary>
        /// LookupsQueries.IcsDeclarationTemplate with the caller's whereClause.
        /// </summary>
        public IList<IcsDeclarationTemplateLookupDto> GetIcsDeclarationTemplateLookups(string whereClause)
        {
            return new QueryExecutor<IcsDeclarationTemplateLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.IcsDeclarationTemplate, whereClause);
        }
        #endregion

        #region InventoryLinkedExport

        /// <summary>
        /// Inventory-linked export error codes with no filter, identified by the LookupsQueries
        /// member matching the DTO name.
        /// </summary>
        public IList<InventoryLinkedExportQuasalixErrorCodeLookupDto> GetInventoryLinkedExportQuasalixErrorCodeLookups()
        {
            return new QueryExecutor<InventoryLinkedExportQuasalixErrorCodeLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.InventoryLinkedExportQuasalixErrorCode);
        }

        /// <summary>
        /// Same error-code member, with the caller's whereClause forwarded unchanged to
        /// GetEntities.
        /// </summary>
        public IList<InventoryLinkedExportQuasalixErrorCodeLookupDto> GetInventoryLinkedExportQuasalixErrorCodeLookups(string whereClause)
        {
            return new QueryExecutor<InventoryLinkedExportQuasalixErrorCodeLookupDto>(m_DatabaseProvider).GetEntities(LookupsQueries.InventoryLinkedExportQuasalixErrorCode, whereClause);
        }

        #endregion
    }
}
