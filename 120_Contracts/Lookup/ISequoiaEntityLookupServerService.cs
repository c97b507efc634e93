namespace CYRETIX.Sequoia.Client.Service.Contracts.Lookup
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the contract for SequoiaEntity server service lookups
    /// </summary>
    public interface ISequoiaEntityLookupServerService
    {
        /// <summary>
        /// Performs a lookup against the Country table
        /// </summary>
        /// <param name="id">
        /// The unique identifier of the country to lookup
        /// </param>
        /// <returns>
        /// An instance of the country identified by the unique identifier
        /// </returns>
        ICountryLookup GetCountryById(Guid id);

        /// <summary>
        /// Performs a lookup against the Country table
        /// </summary>
        /// <param name="isoCode">
        /// The iso code of the country
        /// </param>
        /// <returns>
        /// An instance of the country for the country with the specified iso code
        /// </returns>
        ICountryLookup GetCountryByIsoCode(string isoCode);

        /// <summary>
        /// Performs a lookup against the Badge table
        /// </summary>
        /// <param name="id">
        /// The unique identifier of the badge to lookup
        /// </param>
        /// <returns>
        /// An instance of the badge identified by the unique identifier
        /// </returns>
        IBadgeLookup GetBadgeById(Guid id);

        /// <summary>
        /// Performs a lookup against the UnLocation table
        /// </summary>
        /// <param name="id">
        /// The unique identifier of the un location to lookup
        /// </param>
        /// <returns>
        /// An instance of the un location identified by the unique identifier
        /// </returns>
        IUnLocationLookup GetUnLocationById(Guid id);

        /// <summary>
        /// Performs a lookup against the SdcCode Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The SdcCode Lookup
        /// </returns>
        ISdcCodeLookup GetSdcCodeLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Shed Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Shed Lookup
        /// </returns>
        IShedLookup GetShedLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Agent Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Agent Lookup
        /// </returns>
        IAgentLookup GetAgentLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Air Carrier Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Air Carrier Lookup
        /// </returns>
        IAirCarrierLookup GetAirCarrierLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Customs Status Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Customs Status Lookup
        /// </returns>
        ICustomsStatusLookup GetCustomsStatusLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Eu Customs Office
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Eu Customs Office Lookup
        /// </returns>
        IEuCustomsOfficeLookup GetEuCustomsOfficeLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Representation
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Representation Lookup
        /// </returns>
        IRepresentationLookup GetRepresentationLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Transport Mode
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Transport Mode Lookup
        /// </returns>
        ITransportModeLookup GetTransportModeLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Entry Route
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Entry Route Lookup
        /// </returns>
        IEntryRouteLookup GetEntryRouteLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the DeclarationType Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The DeclarationType Lookup
        /// </returns>
        IDeclarationTypeLookup GetDeclarationTypeLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the StatusOfExportEntry Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The StatusOfExportEntry Lookup
        /// </returns>
        IStatusOfExportEntryLookup GetStatusOfExportEntryLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the PreferenceCode Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The PreferenceCode Lookup
        /// </returns>
        IPreferenceCodeLookup GetPreferenceCodeLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the PreferenceCode Table
        /// </summary>
        /// <param name="preferenceCode">
        /// The preference code
        /// </param>
        /// <returns>
        /// The PreferenceCode Lookup
        /// </returns>
        IPreferenceCodeLookup GetPreferenceCodeLookupByCode(string preferenceCode);

        /// <summary>
        /// Performs a lookup against the Currency Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Currency Lookup
        /// </returns>
        ICurrencyLookup GetCurrencyById(Guid id);

        /// <summary>
        /// Performs a lookup against the Currency Table
        /// </summary>
        /// <param name="code">
        /// The currency Code
        /// </param>
        /// <returns>
        /// The Currency Lookup
        /// </returns>
        ICurrencyLookup GetCurrencyByCode(string code);

        /// <summary>
        /// Performs a lookup against the DutyType Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The DutyType Lookup
        /// </returns>
        IDutyTypeLookup GetDutyTypeById(Guid id);

        /// <summary>
        /// Performs a lookup against the ExternalJobReferenceType Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The ExternalJobReferenceType Lookup
        /// </returns>
        IExternalJobReferenceTypeLookup GetExternalJobReferenceTypeById(Guid id);

        /// <summary>
        /// Performs a lookup against the Badge table
        /// </summary>
        /// <param name="badgeCode">
        /// The badge code to lookup
        /// </param>
        /// <param name="location">
        /// The location of the badge - typically a UN Location code
        /// </param>
        /// <returns>
        /// The matching badge lookup or null should a matching badge not be
        /// found
        /// </returns>
        IBadgeLookup GetBadgeByCodeAndLocation(string badgeCode, string location);

        /// <summary>
        /// Performs a lookup against the UnLocation table
        /// </summary>
        /// <param name="portCode">
        /// The IATA port code to lookup the UnLocation for 
        /// </param>
        /// <returns>
        /// The UnLocation with the matching IATA code or null should an UnLocation not be
        /// found
        /// </returns>
        IUnLocationLookup GetUnLocationByIataPortCode(string portCode);

        /// <summary>
        /// Performs a lookup against the UnLocation table
        /// </summary>
        /// <param name="code">
        /// The country and port code to lookup the UnLocation for 
        /// </param>
        /// <returns>
        /// The UnLocation with the matching code or null should an UnLocation not be
        /// found
        /// </returns>
        IUnLocationLookup GetUnLocationByCountryAndPortCode(string code);

        /// <summary>
        /// Performs a lookup against the SdcCode Table
        /// </summary>
        /// <param name="code">
        /// The Sdc Code
        /// </param>
        /// <returns>
        /// The SdcCode Lookup
        /// </returns>
        ISdcCodeLookup GetSdcCodeLookupByCode(string code);

        /// <summary>
        /// Performs a lookup against the Shed Table
        /// </summary>
        /// <param name="code">
        /// The Shed Code
        /// </param>
        /// <returns>
        /// The Shed Lookup
        /// </returns>
        IShedLookup GetShedLookupByCode(string code);

        /// <summary>
        /// Performs a lookup against the Agent Table
        /// </summary>
        /// <param name="code">
        /// The Agent Code
        /// </param>
        /// <returns>
        /// The Agent Lookup
        /// </returns>
        IAgentLookup GetAgentLookupByCode(string code);

        /// <summary>
        /// Performs a lookup against the Air Carrier Table
        /// </summary>
        /// <param name="code">
        /// The Air Carrier Code
        /// </param>
        /// <returns>
        /// The Air Carrier Lookup
        /// </returns>
        IAirCarrierLookup GetAirCarrierLookupByCode(string code);

        /// <summary>
        /// Performs a lookup against the Customs Status Table
        /// </summary>
        /// <param name="code">
        /// The Customs Status Code
        /// </param>
        /// <returns>
        /// The Customs Status Lookup
        /// </returns>
        ICustomsStatusLookup GetCustomsStatusLookupByCode(string code);

        /// <summary>
        /// Performs a lookup against the ExchangeRate Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The ExchangeRate Lookup
        /// </returns>
        IExchangeRateLookup GetExchangeRateById(Guid id);

        /// <summary>
        /// Performs a lookup against the ExchangeRate Table
        /// </summary>
        /// <param name="currencyCode">
        /// The currency Code
        /// </param>
        /// <returns>
        /// The ExchangeRate Lookup
        /// </returns>
        IExchangeRateLookup GetExchangeRateByCurrencyCode(string currencyCode);

        /// <summary>
        /// Performs a lookup against the WarehousePremises Table
        /// </summary>
        /// <param name="warehouseCode">
        /// The Warehouse Code
        /// </param>
        /// <returns>
        /// The WarehousePremises Lookup
        /// </returns>
        IWarehousePremisesLookup GetWarehousePremisesByWarehouseCode(string warehouseCode);

        /// <summary>
        /// Performs a lookup against the WarehousePremises Table
        /// </summary>
        /// <param name="id">
        /// The warehouse premises id
        /// </param>
        /// <returns>
        /// The WarehousePremises Lookup
        /// </returns>
        IWarehousePremisesLookup GetWarehousePremisesById(Guid id);   

        /// <summary>
        /// Performs a lookup against the VatRate Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The VatRate Lookup
        /// </returns>
        IVatRateLookup GetVatRateById(Guid id);

        /// <summary>
        /// Performs a lookup against the VatRate Table
        /// </summary>
        /// <param name="code">
        /// The Code
        /// </param>
        /// <returns>
        /// The VatRate Lookup
        /// </returns>
        IVatRateLookup GetVatRateByCode(string code);    

        /// <summary>
        /// Performs a lookup against the ValuationMethod Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The ValuationMethod Lookup
        /// </returns>
        IValuationMethodLookup GetValuationMethodById(Guid id);

        /// <summary>
        /// Performs a lookup against the ValuationMethod Table
        /// </summary>
        /// <param name="code">
        /// The Code
        /// </param>
        /// <returns>
        /// The ValuationMethod Lookup
        /// </returns>
        IValuationMethodLookup GetValuationMethodByCode(string code);

        /// <summary>
        /// Performs a lookup against the ValuationAdjustment Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The ValuationAdjustment Lookup
        /// </returns>
        IValuationAdjustmentCodeLookup GetValuationAdjustmentById(Guid id);

        /// <summary>
        /// Performs a lookup against the ValuationAdjustment Table
        /// </summary>
        /// <param name="code">
        /// The Code
        /// </param>
        /// <returns>
        /// The ValuationAdjustment Lookup
        /// </returns>
        IValuationAdjustmentCodeLookup GetValuationAdjustmentByCode(string code);

        /// <summary>
        /// Performs a lookup against the Warehouse Authorisation Table
        /// </summary>
        /// <param name="id">
        /// The warehouse authorisation Id
        /// </param>
        /// <returns>
        /// The warehouse authorisation Lookup
        /// </returns>
        IWarehouseAuthorisationLookup GetWarehouseAuthorisationById(Guid id);

        /// <summary>
        /// Performs a lookup against the Warehouse Authorisation Table
        /// </summary>
        /// <param name="authorisationNumber">
        /// The authorisation number
        /// </param>
        /// <returns>
        /// The warehouse authorisation Lookup
        /// </returns>
        IWarehouseAuthorisationLookup GetWarehouseAuthorisationByAuthorisationNumber(string authorisationNumber);

        /// <summary>
        /// Performs a lookup against the Warehouse site Table
        /// </summary>
        /// <param name="id">
        /// The warehouse Id
        /// </param>
        /// <returns>
        /// The Warehouse site Lookup
        /// </returns>
        IWarehouseSiteLookup GetWarehouseSiteById(Guid id);

        /// <summary>
        /// Performs a lookup against the WarehouseSite table
        /// </summary>
        /// <param name="warehouseAuthorisation">
        /// The WarehouseAuthorisation Number
        /// </param>
        /// <param name="shortCode">
        /// The Short Code
        /// </param>
        /// <returns>
        /// The Warehouse Site Lookup
        /// </returns>
        IWarehouseSiteLookup GetWarehouseSiteByAuthorisationAndShortCode(string warehouseAuthorisation, string shortCode);

        /// <summary>
        /// Performs a lookup against the shipment category table
        /// </summary>
        /// <param name="id">
        /// The SequoiaEntity Id
        /// </param>
        /// <returns>
        /// The shipment category Lookup
        /// </returns>
        IShipmentCategoryLookup GetShipmentCategoryLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the shipment type table
        /// </summary>
        /// <param name="id">
        /// The SequoiaEntity Id
        /// </param>
        /// <returns>
        /// The shipment type Lookup
        /// </returns>
        IShipmentTypeLookup GetShipmentTypeLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the shipment state table
        /// </summary>
        /// <param name="id">
        /// The SequoiaEntity Id
        /// </param>
        /// <returns>
        /// The shipment state Lookup
        /// </returns>
        IShipmentStateLookup GetShipmentStateLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Account Table
        /// </summary>
        /// <param name="id">
        /// The SequoiaEntity Id
        /// </param>
        /// <returns>
        /// The Account Lookup
        /// </returns>
        IAccountLookup GetAccountLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Country Group table
        /// </summary>
        /// <param name="countryIsoCode">
        /// The iso code of the country to lookup group(s)
        /// </param>
        /// <returns>
        /// Instances containing the matching country group for the specified country or null
        /// should the country not be included in any country group
        /// </returns>
        IList<ICountryGroupLookup> GetCountryGroupLookupsByCountryIsoCode(string countryIsoCode);

        /// <summary>
        /// Performs a lookup against the MethodOfPayment table
        /// </summary>
        /// <param name="id">
        /// The SequoiaEntity Id
        /// </param>
        /// <returns>
        /// The MethodOfPayment Lookup
        /// </returns>
        IMethodOfPaymentLookup GetMethodOfPaymentLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Tax Override Code Lookup
        /// </summary>
        /// <param name="id">
        /// Tax Override Code Lookup Id
        /// </param>
        /// <returns>
        /// The Tax Override Code Lookup
        /// </returns>
        ITaxOverrideCodeLookup GetTaxOverrideCodeLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Tax Type Lookup
        /// </summary>
        /// <param name="id">
        /// Tax Type Lookup Id
        /// </param>
        /// <returns>
        /// The Tax Type Lookup
        /// </returns>
        ITaxTypeLookup GetTaxTypeLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Tax Rate Lookup
        /// </summary>
        /// <param name="id">
        /// The Tax Rate Lookup Id
        /// </param>
        /// <returns>
        /// The Tax Rate Lookup
        /// </returns>
        ITaxRateLookup GetTaxRateLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Community Transit Id
        /// </summary>
        /// <param name="id">
        /// The Community Transit Id
        /// </param>
        /// <returns>
        /// The Community Transit Lookup
        /// </returns>
        ICommunityTransitLookup GetCommunityTransitLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the TaxPaymentMethod Id
        /// </summary>
        /// <param name="id">
        /// The Tax Payment Method Id
        /// </param>
        /// <returns>
        /// The Tax Payment Method Lookup
        /// </returns>
        ITaxPaymentMethodLookup GetTaxPaymentMethodLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the DanPrefix Id
        /// </summary>
        /// <param name="id">
        /// The DanPrefix Id
        /// </param>
        /// <returns>
        /// The DanPrefix Lookup
        /// </returns>
        IDanPrefixLookup GetDanPrefixLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Supervising Office Id
        /// </summary>
        /// <param name="id">
        /// The Supervising Office Id
        /// </param>
        /// <returns>
        /// The Supervising Office Lookup
        /// </returns>
        IQuasalixSupervisingOfficeLookup GetQuasalixSupervisingOfficeLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Sub Division Id
        /// </summary>
        /// <param name="id">
        /// The Sub Division Id
        /// </param>
        /// <returns>
        /// The Sub Division Lookup
        /// </returns>
        ISubDivisionLookup GetSubDivisionLookupById(Guid id);

        /// <summary>
        /// Performs a lookup against the Fec Instruction Id
        /// </summary>
        /// <param name="id">
        /// The Fec Instruction Id
        /// </param>
        /// <returns>
        /// The Fec Instruction Lookup
        /// </returns>
        IFecInstructionLookup GetFecInstructionLookupById(Guid id);
        
        /// <summary>
        /// Performs a lookup against the StockRemovalState
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The StockRemovalState Lookup
        /// </returns>
        IStockRemovalStateLookup GetStockRemovalStateLookupById(Guid id);   

        /// <summary>
        /// Performs a lookup against the Ocean Carrier Table
        /// </summary>
        /// <param name="id">
        /// The Sequoia Entity Id
        /// </param>
        /// <returns>
        /// The Ocean Carrier Lookup
        /// </returns>
        IOceanCarrierLookup GetOceanCarrierLookupById(Guid id);
    }
}
