namespace CYRETIX.Sequoia.Common.Lookup
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Common.Domain.Entities;

    #endregion

    /// <summary>
    /// A class used to implement the data queries used in order to find lookup values.
    /// </summary>
    public class SequoiaEntityLookupServerService : ISequoiaEntityLookupServerService
    {
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public SequoiaEntityLookupServerService(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        /// <summary>
        /// Method to lookup a country by its Id.
        /// </summary>
        /// <param name="id">The country Id.</param>
        /// <returns>A CountryLookup object.</returns>
        public ICountryLookup GetCountryById(Guid id)
        {
            return DoLookupSingleEntityViaCache<ICountryLookup>(id);
        }

        /// <summary>
        /// Method to lookup a country by its Iso code.
        /// </summary>
        /// <param name="isoCode">The country Iso code.</param>
        /// <returns>A CountryLookup object.</returns>
        public ICountryLookup GetCountryByIsoCode(string isoCode)
        {
            return DoLookupSingleEntityViaCache<ICountryLookup>(isoCode, "IsoCode");
        }

        /// <summary>
        /// Method to lookup a badge by its Id.
        /// </summary>
        /// <param name="id">The badge Id.</param>
        /// <returns>A BadgeLookup object.</returns>
        public IBadgeLookup GetBadgeById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IBadgeLookup>(id);
        }

        /// <summary>
        /// Method to lookup a Badge by its badge code.
        /// </summary>
        /// <param name="badgeCode">The badge code (the badge role).</param>
        /// <param name="location">The location IATA port code (UN Location).</param>
        /// <returns>A BadgeLookup object.</returns>
        public IBadgeLookup GetBadgeByCodeAndLocation(string badgeCode, string location)
        {
            IUnLocationLookup loc = DoLookupSingleEntityViaCache<IUnLocationLookup>(location, "IataPortCode");

            if (loc == null)
            {
                return null;
            }

            ISequoiaQuery query = new SequoiaQuery(
                                      string.Format("Role = '{0}' And UnLocationId = '{1}'",
                                                    EscapeQueryValue(badgeCode),
                                                    loc.Id));

            var result = m_SequoiaEntityLookupService.Lookup(typeof(IBadgeLookup), query).ToList();

            if (result.Any())
            {
                return result.First() as IBadgeLookup;
            }

            return null;
        }

        /// <summary>
        /// Method to get a UnLocation object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the UnLocation.</param>
        /// <returns>A UnLocation object.</returns>
        public IUnLocationLookup GetUnLocationById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IUnLocationLookup>(id);
        }

        /// <summary>
        /// Method to get a UnLocation object by IataPortCode.
        /// </summary>
        /// <param name="portCode">The IATA port code.</param>
        /// <returns>A UnLocation object.</returns>
        public IUnLocationLookup GetUnLocationByIataPortCode(string portCode)
        {
            return DoLookupSingleEntityViaCache<IUnLocationLookup>(portCode, "IataPortCode");
        }

        /// <summary>
        /// Method to get a UnLocation object by its ocean port code.
        /// </summary>
        /// <param name="code">The ocean port code of the UnLocation.</param>
        /// <returns>A UnLocation object.</returns>
        public IUnLocationLookup GetUnLocationByCountryAndPortCode(string code)
        {
            return DoLookupSingleEntityViaCache<IUnLocationLookup>(code, "OceanPortCode");
        }

        /// <summary>
        /// Method to get a SdcCodeLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the SdcCode.</param>
        /// <returns>A SdcCodeLookup object.</returns>
        public ISdcCodeLookup GetSdcCodeLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<ISdcCodeLookup>(id);
        }

        /// <summary>
        /// Method to get a SdcCodeLookup object by Code.
        /// </summary>
        /// <param name="code">The Code (unique) of the SdcCode.</param>
        /// <returns>A SdcCodeLookup object.</returns>
        public ISdcCodeLookup GetSdcCodeLookupByCode(string code)
        {
            return DoLookupSingleEntityViaCache<ISdcCodeLookup>(code, "Code");
        }

        /// <summary>
        /// Method to get a ShedLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the Shed.</param>
        /// <returns>A ShedLookup object.</returns>
        public IShedLookup GetShedLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IShedLookup>(id);
        }

        /// <summary>
        /// Method to get a Shed object by Code.
        /// </summary>
        /// <param name="code">The Code (unique) of the Shed.</param>
        /// <returns>A ShedLookup object.</returns>
        public IShedLookup GetShedLookupByCode(string code)
        {
            return DoLookupSingleEntityViaCache<IShedLookup>(code, "Code");
        }

        /// <summary>
        /// Method to get a AgentLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the Agent.</param>
        /// <returns>A AgentLookup object.</returns>
        public IAgentLookup GetAgentLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IAgentLookup>(id);
        }

        /// <summary>
        /// Method to get an active Agent object by Code.
        /// </summary>
        /// <param name="code">The Code (unique) of the Agent.</param>
        /// <returns>A AgentLookup object.</returns>
        public IAgentLookup GetAgentLookupByCode(string code)
        {
            ISequoiaQuery query = new SequoiaQuery(string.Format("Code = '{0}' And IsActive = true", EscapeQueryValue(code)));
            
            var result = m_SequoiaEntityLookupService.Lookup(typeof(IAgentLookup), query).ToList();

            if (result.Any())
            {
                return result.First() as IAgentLookup;
            }

            return null;
        }

        /// <summary>
        /// Method to get a AirCarrierLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the AirCarrier.</param>
        /// <returns>A AirCarrierLookup object.</returns>
        public IAirCarrierLookup GetAirCarrierLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IAirCarrierLookup>(id);
        }

        /// <summary>
        /// Method to get a AirCarrier object by Code.
        /// </summary>
        /// <param name="code">The Code (unique) of the AirCarrier.</param>
        /// <returns>A AirCarrierLookup object.</returns>
        public IAirCarrierLookup GetAirCarrierLookupByCode(string code)
        {
            return DoLookupSingleEntityViaCache<IAirCarrierLookup>(code, "Code");
        }

        /// <summary>
        /// Method to get a CustomsStatusLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the CustomsStatus.</param>
        /// <returns>A CustomsStatusLookup object.</returns>
        public ICustomsStatusLookup GetCustomsStatusLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<ICustomsStatusLookup>(id);
        }

        /// <summary>
        /// Method to get a CustomsStatus object by Code.
        /// </summary>
        /// <param name="code">The Code (unique) of the CustomsStatus.</param>
        /// <returns>A CustomsStatusLookup object.</returns>
        public ICustomsStatusLookup GetCustomsStatusLookupByCode(string code)
        {
            return DoLookupSingleEntityViaCache<ICustomsStatusLookup>(code, "Code");
        }

        /// <summary>
        /// Method to get a EuCustomsOfficeLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the EuCustomsOffice.</param>
        /// <returns>A EuCustomsOfficeLookup object.</returns>
        public IEuCustomsOfficeLookup GetEuCustomsOfficeLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IEuCustomsOfficeLookup>(id);
        }

        /// <summary>
        /// Method to get a RepresentationLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the Representation.</param>
        /// <returns>A RepresentationLookup object.</returns>
        public IRepresentationLookup GetRepresentationLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IRepresentationLookup>(id);
        }

        /// <summary>
        /// Method to get a TransportModeLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the TransportMode.</param>
        /// <returns>A TransportModeLookup object.</returns>
        public ITransportModeLookup GetTransportModeLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<ITransportModeLookup>(id);
        }

        /// <summary>
        /// Method to get a EntryRouteLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the EntryRoute.</param>
        /// <returns>A EntryRouteLookup object.</returns>
        public IEntryRouteLookup GetEntryRouteLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IEntryRouteLookup>(id);
        }

        /// <summary>
        /// Method to get a DeclarationTypeLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the DeclarationType.</param>
        /// <returns>A DeclarationTypeLookup object.</returns>
        public IDeclarationTypeLookup GetDeclarationTypeLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IDeclarationTypeLookup>(id);
        }

        /// <summary>
        /// Method to get a StatusOfExportEntryLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the StatusOfExportEntry.</param>
        /// <returns>A StatusOfExportEntryLookup object.</returns>
        public IStatusOfExportEntryLookup GetStatusOfExportEntryLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IStatusOfExportEntryLookup>(id);
        }

        /// <summary>
        /// Method to get a PreferenceCodeLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the PreferenceCode.</param>
        /// <returns>A PreferenceCodeLookup object.</returns>
        public IPreferenceCodeLookup GetPreferenceCodeLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IPreferenceCodeLookup>(id);
        }

        /// <summary>
        /// Method to get a PreferenceCodeLookup object by Code.
        /// </summary>
        /// <param name="preferenceCode">The Code (unique) of the PreferenceCode.</param>
        /// <returns>A PreferenceCodeLookup object.</returns>
        public IPreferenceCodeLookup GetPreferenceCodeLookupByCode(string preferenceCode)
        {
            return DoLookupSingleEntityViaCache<IPreferenceCodeLookup>(preferenceCode, "Code");
        }

        /// <summary>
        /// Method to get a CurrencyLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the Currency.</param>
        /// <returns>A CurrencyLookup object.</returns>
        public ICurrencyLookup GetCurrencyById(Guid id)
        {
            return DoLookupSingleEntityViaCache<ICurrencyLookup>(id);
        }

        /// <summary>
        /// Method to get a CurrencyLookup object by Code.
        /// </summary>
        /// <param name="code">The Code (unique) of the Currency.</param>
        /// <returns>A CurrencyLookup object.</returns>
        public ICurrencyLookup GetCurrencyByCode(string code)
        {
            return DoLookupSingleEntityViaCache<ICurrencyLookup>(code, "Code");
        }

        /// <summary>
        /// Method to get a DutyTypeLookup object by Id.
        /// </summary>
        /// <param name="id">The Id (unique) of the DutyType.</param>
        /// <returns>A DutyTypeLookup object.</returns>
        public IDutyTypeLookup GetDutyTypeById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IDutyTypeLookup>(id);
        }

        /// <summary>
        /// Method to get a ExchangeRateLookup object by id.
        /// </summary>
        /// <param name="id">The id (unique) of the ExchangeRate.</param>
        /// <returns>A ExchangeRateLookup object.</returns>
        public IExchangeRateLookup GetExchangeRateById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IExchangeRateLookup>(id);
        }

        /// <summary>
        /// Method to get a ExchangeRateLookup object by currency code.
        /// </summary>
        /// <param name="currencyCode">The ExchangeRate currency code.</param>
        /// <returns>A ExchangeRateLookup object.</returns>
        public IExchangeRateLookup GetExchangeRateByCurrencyCode(string currencyCode)
        {
            return DoLookupSingleEntityViaCache<IExchangeRateLookup>(currencyCode, "CurrencyCode");
        }

        /// <summary>
        /// Method to get a ExternalJobReferenceTypeLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the ExternalJobReferenceTypeLookup.</param>
        /// <returns>A ExternalJobReferenceTypeLookup object.</returns>
        public IExternalJobReferenceTypeLookup GetExternalJobReferenceTypeById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IExternalJobReferenceTypeLookup>(id);
        }

        /// <summary>
        /// Method to get a WarehousePremisesLookup object by WarehouseCode.
        /// </summary>
        /// <param name="warehouseCode">The unique Code of the WarehousePremises.</param>
        /// <returns>A WarehousePremisesLookup object.</returns>
        public IWarehousePremisesLookup GetWarehousePremisesByWarehouseCode(string warehouseCode)
        {
            return DoLookupSingleEntityViaCache<IWarehousePremisesLookup>(warehouseCode, "Code");
        }

        /// <summary>
        /// Method to get a WarehousePremisesLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the WarehousePremises.</param>
        /// <returns>A WarehousePremisesLookup object.</returns>
        public IWarehousePremisesLookup GetWarehousePremisesById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IWarehousePremisesLookup>(id);
        }

        /// <summary>
        /// Method to get a VatRateLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the VatRate.</param>
        /// <returns>A VatRateLookup object.</returns>
        public IVatRateLookup GetVatRateById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IVatRateLookup>(id);
        }

        /// <summary>
        /// Method to get a VatRateLookup object by Code.
        /// </summary>
        /// <param name="code">The Code of the VatRate.</param>
        /// <returns>A VatRateLookup object.</returns>
        public IVatRateLookup GetVatRateByCode(string code)
        {
            return DoLookupSingleEntityViaCache<IVatRateLookup>(code, "Code");
        }

        /// <summary>
        /// Method to get a ValuationMethodLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the ValuationMethod.</param>
        /// <returns>A ValuationMethodLookup object.</returns>
        public IValuationMethodLookup GetValuationMethodById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IValuationMethodLookup>(id);
        }

        /// <summary>
        /// Method to get a ValuationMethodLookup object by Code.
        /// </summary>
        /// <param name="code">The Code of the ValuationMethod.</param>
        /// <returns>A ValuationMethodLookup object.</returns>
        public IValuationMethodLookup GetValuationMethodByCode(string code)
        {
            return DoLookupSingleEntityViaCache<IValuationMethodLookup>(code, "Code");
        }

        /// <summary>
        /// Method to get a ValuationAdjustmentCodeLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the ValuationAdjustmentCode.</param>
        /// <returns>A ValuationAdjustmentCodeLookup object.</returns>
        public IValuationAdjustmentCodeLookup GetValuationAdjustmentById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IValuationAdjustmentCodeLookup>(id);
        }

        /// <summary>
        /// Method to get a ValuationAdjustmentCodeLookup object by Code.
        /// </summary>
        /// <param name="code">The Code of the ValuationAdjustmentCode.</param>
        /// <returns>A ValuationAdjustmentCodeLookup object.</returns>
        public IValuationAdjustmentCodeLookup GetValuationAdjustmentByCode(string code)
        {
            return DoLookupSingleEntityViaCache<IValuationAdjustmentCodeLookup>(code, "Code");
        }

        /// <summary>
        /// Method to get a WarehouseAuthorisationLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the WarehouseAuthorisation.</param>
        /// <returns>A WarehouseAuthorisationLookup object.</returns>
        public IWarehouseAuthorisationLookup GetWarehouseAuthorisationById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IWarehouseAuthorisationLookup>(id);
        }

        /// <summary>
        /// Method to get a WarehouseAuthorisationLookup object by warehouse authorisation number.
        /// </summary>
        /// <param name="authorisationNumber">The authorisation number of the WarehouseAuthorisation.</param>
        /// <returns>A WarehouseAuthorisationLookup object.</returns>
        public IWarehouseAuthorisationLookup GetWarehouseAuthorisationByAuthorisationNumber(string authorisationNumber)
        {
            return DoLookupSingleEntityViaCache<IWarehouseAuthorisationLookup>(authorisationNumber, "WarehouseAuthorisation");
        }

        /// <summary>
        /// Method to get a WarehouseSiteLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the WarehouseSite.</param>
        /// <returns>A WarehouseSiteLookup object.</returns>
        public IWarehouseSiteLookup GetWarehouseSiteById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IWarehouseSiteLookup>(id);
        }

        /// <summary>
        /// Method to get a WarehouseSiteLookup object by warehouse authorisation and short code.
        /// </summary>
        /// <param name="warehouseAuthorisation">WarehouseSite warehouse authorisation code.</param>
        /// <param name="shortCode">WarehouseSite short code.</param>
        /// <returns>A WarehouseSiteLookup object.</returns>
        public IWarehouseSiteLookup GetWarehouseSiteByAuthorisationAndShortCode(string warehouseAuthorisation, string shortCode)
        {
            ISequoiaQuery query = new SequoiaQuery(string.Format("WarehouseAuthorisation = '{0}' AND ShortCode = '{1}'", EscapeQueryValue(warehouseAuthorisation), EscapeQueryValue(shortCode)));
            
            var result = m_SequoiaEntityLookupService.Lookup(typeof(IWarehouseSiteLookup), query).ToList();

            if (result.Any())
            {
                return result.First() as IWarehouseSiteLookup;
            }

            return null;
        }

        /// <summary>
        /// Method to get a ShipmentCategoryLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the ShipmentCategory.</param>
        /// <returns>A ShipmentCategoryLookup object.</returns>
        public IShipmentCategoryLookup GetShipmentCategoryLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IShipmentCategoryLookup>(id);
        }

        /// <summary>
        /// Method to get a ShipmentTypeLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the ShipmentType.</param>
        /// <returns>A ShipmentTypeLookup object.</returns>
        public IShipmentTypeLookup GetShipmentTypeLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IShipmentTypeLookup>(id);
        }

        /// <summary>
        /// Method to get a ShipmentStateLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the ShipmentState.</param>
        /// <returns>A ShipmentStateLookup object.</returns>
        public IShipmentStateLookup GetShipmentStateLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IShipmentStateLookup>(id);
        }

        /// <summary>
        /// Method to get a AccountLookup object by Id.
        /// </summary>
        /// <param name="id">The Id of the Account.</param>
        /// <returns>A AccountLookup object.</returns>
        public IAccountLookup GetAccountLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IAccountLookup>(id);
        }

		/// <summary>
		/// Method to get the CountryGroupLookup objects by country Iso code.
		/// </summary>
		/// <param name="countryIsoCode">The Iso code of the country.</param>
		/// <returns>A list of CountryGroupLookup objects.</returns>
		public IList<ICountryGroupLookup> GetCountryGroupLookupsByCountryIsoCode(string countryIsoCode)
		{
			return DoLookupMultipleEntityViaCache<ICountryGroupLookup>(countryIsoCode, "IsoCode");
		}

		/// <summary>
		/// Method to get a MethodOfPaymentLookup object by Id.
		/// </summary>
		/// <param name="id">The id (unique) of the MethodOfPayment.</param>
		/// <returns>A MethodOfPaymentLookup object.</returns>
		public IMethodOfPaymentLookup GetMethodOfPaymentLookupById(Guid id)
		{
			return DoLookupSingleEntityViaCache<IMethodOfPaymentLookup>(id);
		}

		/// <summary>
		/// Method to get a TaxOverrideCodeLookup object by Id.
		/// </summary>
		/// <param name="id">The Id of the TaxOverrideCode.</param>
		/// <returns>A TaxOverrideCodeLookup object.</returns>
		public ITaxOverrideCodeLookup GetTaxOverrideCodeLookupById(Guid id)
		{
			return DoLookupSingleEntityViaCache<ITaxOverrideCodeLookup>(id);
		}

		/// <summary>
		/// Method to get a TaxTypeLookup object by Id.
		/// </summary>
		/// <param name="id">The Id of the TaxType.</param>
		/// <returns>A TaxTypeLookup object.</returns>
		public ITaxTypeLookup GetTaxTypeLookupById(Guid id)
		{
			return DoLookupSingleEntityViaCache<ITaxTypeLookup>(id);
		}

		/// <summary>
		/// Method to get a TaxRateLookup object by Id.
		/// </summary>
		/// <param name="id">The Id of the TaxRate.</param>
		/// <returns>A TaxRateLookup object.</returns>
		public ITaxRateLookup GetTaxRateLookupById(Guid id)
		{
			return DoLookupSingleEntityViaCache<ITaxRateLookup>(id);
		}

        /// <summary>
		/// Method to get a TaxPaymentMethodLookup object by Id.
		/// </summary>
		/// <param name="id">The Id of the TaxPaymentMethod.</param>
		/// <returns>A TaxPaymentMethodLookup object.</returns>
		public ITaxPaymentMethodLookup GetTaxPaymentMethodLookupById(Guid id)
		{
            return DoLookupSingleEntityViaCache<ITaxPaymentMethodLookup>(id);			
		}

		/// <summary>
		/// Method to get a DanPrefixLookup object by Id.
		/// </summary>
		/// <param name="id">The Id of the DanPrefix.</param>
		/// <returns>A DanPrefixLookup object.</returns>
		public IDanPrefixLookup GetDanPrefixLookupById(Guid id)
		{
			return DoLookupSingleEntityViaCache<IDanPrefixLookup>(id);
		}

		/// <summary>
		/// Method to get a QuasalixSupervisingOffice object by Id.
		/// </summary>
		/// <param name="id">The Id of the QuasalixSupervisingOffice.</param>
		/// <returns>A QuasalixSupervisingOffice object.</returns>
		public IQuasalixSupervisingOfficeLookup GetQuasalixSupervisingOfficeLookupById(Guid id)
		{
			return DoLookupSingleEntityViaCache<IQuasalixSupervisingOfficeLookup>(id);
		}

        /// <summary>
		/// Method to get a SubDivision object by Id.
		/// </summary>
		/// <param name="id">The Id of the SubDivision.</param>
		/// <returns>A SubDivision object.</returns>
		public ISubDivisionLookup GetSubDivisionLookupById(Guid id)
		{
		    return DoLookupSingleEntityViaCache<ISubDivisionLookup>(id);			
		}

        /// <summary>
        /// Method to get a Fec Instruction Lookup object by Id.
        /// </summary>
        /// <param name="id">The ID of the Fec Instruction.</param>
        /// <returns>A Fec Instruction Lookup object.</returns>
        public IFecInstructionLookup GetFecInstructionLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IFecInstructionLookup>(id);
        }

	    public ICommunityTransitLookup GetCommunityTransitLookupById(Guid id)
	    {
            return DoLookupSingleEntityViaCache<ICommunityTransitLookup>(id);
	    }

	    public IStockRemovalStateLookup GetStockRemovalStateLookupById(Guid id)
	    {
            return DoLookupSingleEntityViaCache<IStockRemovalStateLookup>(id);
	    }

        public IOceanCarrierLookup GetOceanCarrierLookupById(Guid id)
        {
            return DoLookupSingleEntityViaCache<IOceanCarrierLookup>(id);

        }

        /// <summary>
        /// Performs a lookup of an entity by its id.
        /// </summary>
        /// <typeparam name="TEntity">The type of entity to lookup.</typeparam>
        /// <param name="id">The entity id.</param>
        /// <returns>An instance of the lookup entity, or null.</returns>
        private TEntity DoLookupSingleEntityViaCache<TEntity>(Guid id) where TEntity : class, ISequoiaEntity
        {
            IList<ISequoiaEntity> lookupResults = m_SequoiaEntityLookupService.Lookup(typeof(TEntity), new SequoiaQuery(string.Format("Id = '{0}'", id))).ToList();

            if (lookupResults.Any())
            {
                return lookupResults.First() as TEntity;
            }

            return default(TEntity);      
        }

        /// <summary>
        /// Performs a lookup of an entity using the value of the given property.
        /// </summary>
        /// <typeparam name="TEntity">The type of entity to lookup.</typeparam>
        /// <param name="value">The Code value.</param>
        /// <param name="propertyName">The property name used to identify the entity.</param>
        /// <returns>An instance of the lookup entity, or null.</returns> 
        private TEntity DoLookupSingleEntityViaCache<TEntity>(string value, string propertyName) where TEntity : class, ISequoiaEntity
        {
            IList<ISequoiaEntity> lookupResults = m_SequoiaEntityLookupService.Lookup(typeof(TEntity), new SequoiaQuery(string.Format("{0} = '{1}'", propertyName, EscapeQueryValue(value)))).ToList();

            if (lookupResults.Any())
            {
                return lookupResults.First() as TEntity;
            }

            return default(TEntity);
        }

		/// <summary>
		/// Performs a lookup of all entities matching the value of the given property.
		/// </summary>
		/// <typeparam name="TEntity">The type of entity to lookup.</typeparam>
		/// <param name="value">The Code value.</param>
		/// <param name="propertyName">The property name used to identify the entity.</param>
		private IList<TEntity> DoLookupMultipleEntityViaCache<TEntity>(string value, string propertyName) where TEntity : class, ISequoiaEntity
		{
			IList<ISequoiaEntity> lookupResults = m_SequoiaEntityLookupService.Lookup(typeof(TEntity), new SequoiaQuery(string.Format("{0} = '{1}'", propertyName, EscapeQueryValue(value)))).ToList();

			if (lookupResults.Any())
			{
				return lookupResults.Cast<TEntity>().ToList();
			}

			return new List<TEntity>();
		}

        /// <summary>
        /// Escapes a value for use inside a single-quoted query literal.
        /// </summary>
        /// <param name="value">The literal value.</param>
        /// <returns>The value with single quotes doubled.</returns>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
