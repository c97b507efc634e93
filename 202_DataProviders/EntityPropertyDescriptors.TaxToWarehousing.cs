using System;
using FensaFen.Util;

using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

public static partial class EntityPropertyDescriptors{

    #region AccountingRejection

    #endregion

    #region CostComponentCode
    #endregion

    #region Currency



    #endregion

    #region InvoiceType
    #endregion

    #region LocationTypeCode
    #endregion

    #region MeasurePreference

    #endregion

    #region SadCaveatVersion


    #endregion

    #region SadReleaseVersion







    #endregion

    #region Site


    #endregion

    #region TaxRate




    public partial class TaxRatePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
        internal static new TaxRatePropertyDescriptor Instance = new TaxRatePropertyDescriptor(typeof(TaxRate));

        #region Property Descriptors
        /// <summary>
        /// Gets the PropertyDescriptor for the IsExport property.
        /// </summary>
        public AdaptedPropertyDescriptor IsExport {
            get { return Get("IsExport"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ModifiedOn property.
        /// </summary>
        public AdaptedPropertyDescriptor ModifiedOn {
            get { return Get("ModifiedOn"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ItemAmendmentTaxlineResponses property.
        /// </summary>
        public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses {
            get { return Get("ItemAmendmentTaxlineResponses"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ItemAmendmentTaxlineResponses_1 property.
        /// </summary>
        public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses_1 {
            get { return Get("ItemAmendmentTaxlineResponses_1"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the MeasurePreferenceCorrelations property.
        /// </summary>
        public AdaptedPropertyDescriptor MeasurePreferenceCorrelations {
            get { return Get("MeasurePreferenceCorrelations"); }
        }
        #endregion
    }
    #endregion

    #region TaxType





    public class TaxTypePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

        /// <summary>
        /// Constructs a new instance of the <see cref="TaxTypePropertyDescriptor"/> class.
        /// </summary> 
        public TaxTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

        /// <summary>
        /// Constructs a new instance of the <see cref="TaxTypePropertyDescriptor" /> class representing the specified type.
        /// </summary>
        /// <param name="pComponentType">
        /// The component type the property descriptor represents.
        /// </param>
        protected TaxTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

        internal static new TaxTypePropertyDescriptor Instance = new TaxTypePropertyDescriptor(typeof(TaxType));

        #region Property Descriptors
        /// <summary>
        /// Gets the PropertyDescriptor for the TaxTypeID property.
        /// </summary>
        public AdaptedPropertyDescriptor TaxTypeID {
            get { return Get("TaxTypeID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Code property.
        /// </summary>
        public AdaptedPropertyDescriptor Code {
            get { return Get("Code"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Description property.
        /// </summary>
        public AdaptedPropertyDescriptor Description_ {
            get { return Get("Description"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsImport property.
        /// </summary>
        public AdaptedPropertyDescriptor IsImport {
            get { return Get("IsImport"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsExport property.
        /// </summary>
        public AdaptedPropertyDescriptor IsExport {
            get { return Get("IsExport"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ModifiedOn property.
        /// </summary>
        public AdaptedPropertyDescriptor ModifiedOn {
            get { return Get("ModifiedOn"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ItemAmendmentTaxlineResponses property.
        /// </summary>
        public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses {
            get { return Get("ItemAmendmentTaxlineResponses"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ItemAmendmentTaxlineResponses_1 property.
        /// </summary>
        public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses_1 {
            get { return Get("ItemAmendmentTaxlineResponses_1"); }
        }
        #endregion
    }
    #endregion

    #region TransportMode




    public class TransportModePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

        /// <summary>
        /// Constructs a new instance of the <see cref="TransportModePropertyDescriptor"/> class.
        /// </summary> 
        public TransportModePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

        /// <summary>
        /// Constructs a new instance of the <see cref="TransportModePropertyDescriptor" /> class representing the specified type.
        /// </summary>
        /// <param name="pComponentType">
        /// The component type the property descriptor represents.
        /// </param>
        protected TransportModePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

        internal static new TransportModePropertyDescriptor Instance = new TransportModePropertyDescriptor(typeof(TransportMode));

        #region Property Descriptors
        /// <summary>
        /// Gets the PropertyDescriptor for the TransportModeID property.
        /// </summary>
        public AdaptedPropertyDescriptor TransportModeID {
            get { return Get("TransportModeID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Code property.
        /// </summary>
        public AdaptedPropertyDescriptor Code {
            get { return Get("Code"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Description property.
        /// </summary>
        public AdaptedPropertyDescriptor Description_ {
            get { return Get("Description"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ModifiedOn property.
        /// </summary>
        public AdaptedPropertyDescriptor ModifiedOn {
            get { return Get("ModifiedOn"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SadHeaders property.
        /// </summary>
        public AdaptedPropertyDescriptor SadHeaders {
            get { return Get("SadHeaders"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SadHeaders_1 property.
        /// </summary>
        public AdaptedPropertyDescriptor SadHeaders_1 {
            get { return Get("SadHeaders_1"); }
        }
        #endregion
    }
    #endregion

    #region UnLocation





    public class UnLocationPropertyDescriptor : AdaptedPropertyDescriptor {

        /// <summary>
        /// Constructs a new instance of the <see cref="UnLocationPropertyDescriptor"/> class.
        /// </summary> 
        public UnLocationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

        /// <summary>
        /// Constructs a new instance of the <see cref="UnLocationPropertyDescriptor" /> class representing the specified type.
        /// </summary>
        /// <param name="pComponentType">
        /// The component type the property descriptor represents.
        /// </param>
        protected UnLocationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

        internal static new UnLocationPropertyDescriptor Instance = new UnLocationPropertyDescriptor(typeof(UnLocation));

        #region Property Descriptors
        /// <summary>
        /// Gets the PropertyDescriptor for the UnLocationID property.
        /// </summary>
        public AdaptedPropertyDescriptor UnLocationID {
            get { return Get("UnLocationID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the CountryID property.
        /// </summary>
        public AdaptedPropertyDescriptor CountryID {
            get { return Get("CountryID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the AirTransportZoneID property.
        /// </summary>
        public AdaptedPropertyDescriptor AirTransportZoneID {
            get { return Get("AirTransportZoneID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Code property.
        /// </summary>
        public AdaptedPropertyDescriptor Code {
            get { return Get("Code"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Name property.
        /// </summary>
        public AdaptedPropertyDescriptor Name_ {
            get { return Get("Name"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsOceanPort property.
        /// </summary>
        public AdaptedPropertyDescriptor IsOceanPort {
            get { return Get("IsOceanPort"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsRailTerminal property.
        /// </summary>
        public AdaptedPropertyDescriptor IsRailTerminal {
            get { return Get("IsRailTerminal"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsRoadTerminal property.
        /// </summary>
        public AdaptedPropertyDescriptor IsRoadTerminal {
            get { return Get("IsRoadTerminal"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsAirPort property.
        /// </summary>
        public AdaptedPropertyDescriptor IsAirPort {
            get { return Get("IsAirPort"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IataPortCode property.
        /// </summary>
        public AdaptedPropertyDescriptor IataPortCode {
            get { return Get("IataPortCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ChiefCode property.
        /// </summary>
        public AdaptedPropertyDescriptor ChiefCode {
            get { return Get("ChiefCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the CoordLatitude property.
        /// </summary>
        public AdaptedPropertyDescriptor CoordLatitude {
            get { return Get("CoordLatitude"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the CoordLongitude property.
        /// </summary>
        public AdaptedPropertyDescriptor CoordLongitude {
            get { return Get("CoordLongitude"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsInterAirportDestination property.
        /// </summary>
        public AdaptedPropertyDescriptor IsInterAirportDestination {
            get { return Get("IsInterAirportDestination"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsPseudoPort property.
        /// </summary>
        public AdaptedPropertyDescriptor IsPseudoPort {
            get { return Get("IsPseudoPort"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsAirTranshipmentPort property.
        /// </summary>
        public AdaptedPropertyDescriptor IsAirTranshipmentPort {
            get { return Get("IsAirTranshipmentPort"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsMaritimeTranshipmentPort property.
        /// </summary>
        public AdaptedPropertyDescriptor IsMaritimeTranshipmentPort {
            get { return Get("IsMaritimeTranshipmentPort"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsActive property.
        /// </summary>
        public AdaptedPropertyDescriptor IsActive {
            get { return Get("IsActive"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the CreatedOn property.
        /// </summary>
        public AdaptedPropertyDescriptor CreatedOn {
            get { return Get("CreatedOn"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the CreatedBy property.
        /// </summary>
        public AdaptedPropertyDescriptor CreatedBy {
            get { return Get("CreatedBy"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ModifiedOn property.
        /// </summary>
        public AdaptedPropertyDescriptor ModifiedOn {
            get { return Get("ModifiedOn"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ModifiedBy property.
        /// </summary>
        public AdaptedPropertyDescriptor ModifiedBy {
            get { return Get("ModifiedBy"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the RowVersion property.
        /// </summary>
        public AdaptedPropertyDescriptor RowVersion {
            get { return Get("RowVersion"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Badges property.
        /// </summary>
        public AdaptedPropertyDescriptor Badges {
            get { return Get("Badges"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Sheds property.
        /// </summary>
        public AdaptedPropertyDescriptor Sheds {
            get { return Get("Sheds"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ValueBuildups property.
        /// </summary>
        public AdaptedPropertyDescriptor ValueBuildups {
            get { return Get("ValueBuildups"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Country property.
        /// </summary>
        public CountryPropertyDescriptor Country {
            get { return Get<CountryPropertyDescriptor>("Country"); }
        }
        #endregion
    }
    #endregion

    #region ValuationAdjustment





    public class ValuationAdjustmentPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

        /// <summary>
        /// Constructs a new instance of the <see cref="ValuationAdjustmentPropertyDescriptor"/> class.
        /// </summary> 
        public ValuationAdjustmentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

        /// <summary>
        /// Constructs a new instance of the <see cref="ValuationAdjustmentPropertyDescriptor" /> class representing the specified type.
        /// </summary>
        /// <param name="pComponentType">
        /// The component type the property descriptor represents.
        /// </param>
        protected ValuationAdjustmentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

        internal static new ValuationAdjustmentPropertyDescriptor Instance = new ValuationAdjustmentPropertyDescriptor(typeof(ValuationAdjustment));

        #region Property Descriptors
        /// <summary>
        /// Gets the PropertyDescriptor for the ValuationAdjustmentID property.
        /// </summary>
        public AdaptedPropertyDescriptor ValuationAdjustmentID {
            get { return Get("ValuationAdjustmentID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Code property.
        /// </summary>
        public AdaptedPropertyDescriptor Code {
            get { return Get("Code"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Description property.
        /// </summary>
        public AdaptedPropertyDescriptor Description_ {
            get { return Get("Description"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsPreCIF property.
        /// </summary>
        public AdaptedPropertyDescriptor IsPreCIF {
            get { return Get("IsPreCIF"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsCIF property.
        /// </summary>
        public AdaptedPropertyDescriptor IsCIF {
            get { return Get("IsCIF"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsCandF property.
        /// </summary>
        public AdaptedPropertyDescriptor IsCandF {
            get { return Get("IsCandF"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the IsPostCIF property.
        /// </summary>
        public AdaptedPropertyDescriptor IsPostCIF {
            get { return Get("IsPostCIF"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ModifiedOn property.
        /// </summary>
        public AdaptedPropertyDescriptor ModifiedOn {
            get { return Get("ModifiedOn"); }
        }
        #endregion
    }
    #endregion

    #region ValuationMethod




    public class ValuationMethodPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

        /// <summary>
        /// Constructs a new instance of the <see cref="ValuationMethodPropertyDescriptor"/> class.
        /// </summary> 
        public ValuationMethodPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

        /// <summary>
        /// Constructs a new instance of the <see cref="ValuationMethodPropertyDescriptor" /> class representing the specified type.
        /// </summary>
        /// <param name="pComponentType">
        /// The component type the property descriptor represents.
        /// </param>
        protected ValuationMethodPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

        internal static new ValuationMethodPropertyDescriptor Instance = new ValuationMethodPropertyDescriptor(typeof(ValuationMethod));

        #region Property Descriptors
        /// <summary>
        /// Gets the PropertyDescriptor for the ValuationMethodID property.
        /// </summary>
        public AdaptedPropertyDescriptor ValuationMethodID {
            get { return Get("ValuationMethodID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Code property.
        /// </summary>
        public AdaptedPropertyDescriptor Code {
            get { return Get("Code"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Name property.
        /// </summary>
        public AdaptedPropertyDescriptor Name_ {
            get { return Get("Name"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the AllowedOnImport property.
        /// </summary>
        public AdaptedPropertyDescriptor AllowedOnImport {
            get { return Get("AllowedOnImport"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the AllowedOnExport property.
        /// </summary>
        public AdaptedPropertyDescriptor AllowedOnExport {
            get { return Get("AllowedOnExport"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ModifiedOn property.
        /// </summary>
        public AdaptedPropertyDescriptor ModifiedOn {
            get { return Get("ModifiedOn"); }
        }
        #endregion
    }
    #endregion

    #region ValueBuildup





    public class ValueBuildupPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

        /// <summary>
        /// Constructs a new instance of the <see cref="ValueBuildupPropertyDescriptor"/> class.
        /// </summary> 
        public ValueBuildupPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

        /// <summary>
        /// Constructs a new instance of the <see cref="ValueBuildupPropertyDescriptor" /> class representing the specified type.
        /// </summary>
        /// <param name="pComponentType">
        /// The component type the property descriptor represents.
        /// </param>
        protected ValueBuildupPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

        internal static new ValueBuildupPropertyDescriptor Instance = new ValueBuildupPropertyDescriptor(typeof(ValueBuildup));

        #region Property Descriptors
        /// <summary>
        /// Gets the PropertyDescriptor for the ValueBuildupID property.
        /// </summary>
        public AdaptedPropertyDescriptor ValueBuildupID {
            get { return Get("ValueBuildupID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SadHeaderID property.
        /// </summary>
        public AdaptedPropertyDescriptor SadHeaderID {
            get { return Get("SadHeaderID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ForeignAirportID property.
        /// </summary>
        public AdaptedPropertyDescriptor ForeignAirportID {
            get { return Get("ForeignAirportID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the FreightChargeCurrencyID property.
        /// </summary>
        public AdaptedPropertyDescriptor FreightChargeCurrencyID {
            get { return Get("FreightChargeCurrencyID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the DiscountCurrencyID property.
        /// </summary>
        public AdaptedPropertyDescriptor DiscountCurrencyID {
            get { return Get("DiscountCurrencyID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the InsuranceCurrencyID property.
        /// </summary>
        public AdaptedPropertyDescriptor InsuranceCurrencyID {
            get { return Get("InsuranceCurrencyID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the OtherChargesDeductionsCurrencyID property.
        /// </summary>
        public AdaptedPropertyDescriptor OtherChargesDeductionsCurrencyID {
            get { return Get("OtherChargesDeductionsCurrencyID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the VatValueAdjustmentCurrencyID property.
        /// </summary>
        public AdaptedPropertyDescriptor VatValueAdjustmentCurrencyID {
            get { return Get("VatValueAdjustmentCurrencyID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the AirTransportCosts property.
        /// </summary>
        public AdaptedPropertyDescriptor AirTransportCosts {
            get { return Get("AirTransportCosts"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the FreightChargeAmount property.
        /// </summary>
        public AdaptedPropertyDescriptor FreightChargeAmount {
            get { return Get("FreightChargeAmount"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the DiscountAmount property.
        /// </summary>
        public AdaptedPropertyDescriptor DiscountAmount {
            get { return Get("DiscountAmount"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the DiscountPercent property.
        /// </summary>
        public AdaptedPropertyDescriptor DiscountPercent {
            get { return Get("DiscountPercent"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the InsuranceAmount property.
        /// </summary>
        public AdaptedPropertyDescriptor InsuranceAmount {
            get { return Get("InsuranceAmount"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the OtherChargesDeductionsAmount property.
        /// </summary>
        public AdaptedPropertyDescriptor OtherChargesDeductionsAmount {
            get { return Get("OtherChargesDeductionsAmount"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the VatValueAdjustmentAmount property.
        /// </summary>
        public AdaptedPropertyDescriptor VatValueAdjustmentAmount {
            get { return Get("VatValueAdjustmentAmount"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the FreightApportionmentCode property.
        /// </summary>
        public AdaptedPropertyDescriptor FreightApportionmentCode {
            get { return Get("FreightApportionmentCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the RowVersion property.
        /// </summary>
        public AdaptedPropertyDescriptor RowVersion {
            get { return Get("RowVersion"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SadHeader property.
        /// </summary>
        public SadHeaderPropertyDescriptor SadHeader {
            get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the DiscountCurrency property.
        /// </summary>
        public CurrencyPropertyDescriptor DiscountCurrency {
            get { return Get<CurrencyPropertyDescriptor>("DiscountCurrency"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the FreigtChargeCurrency property.
        /// </summary>
        public CurrencyPropertyDescriptor FreigtChargeCurrency {
            get { return Get<CurrencyPropertyDescriptor>("FreigtChargeCurrency"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the InsuranceCurrency property.
        /// </summary>
        public CurrencyPropertyDescriptor InsuranceCurrency {
            get { return Get<CurrencyPropertyDescriptor>("InsuranceCurrency"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the OtherChragesDeductionsCurrency property.
        /// </summary>
        public CurrencyPropertyDescriptor OtherChragesDeductionsCurrency {
            get { return Get<CurrencyPropertyDescriptor>("OtherChragesDeductionsCurrency"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the VatValueAdjustmentCurrency property.
        /// </summary>
        public CurrencyPropertyDescriptor VatValueAdjustmentCurrency {
            get { return Get<CurrencyPropertyDescriptor>("VatValueAdjustmentCurrency"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the UnLocation property.
        /// </summary>
        public UnLocationPropertyDescriptor UnLocation {
            get { return Get<UnLocationPropertyDescriptor>("UnLocation"); }
        }
        #endregion
    }
    #endregion

    #region WarehouseSite





    public class WarehouseSitePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

        /// <summary>
        /// Constructs a new instance of the <see cref="WarehouseSitePropertyDescriptor"/> class.
        /// </summary> 
        public WarehouseSitePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

        /// <summary>
        /// Constructs a new instance of the <see cref="WarehouseSitePropertyDescriptor" /> class representing the specified type.
        /// </summary>
        /// <param name="pComponentType">
        /// The component type the property descriptor represents.
        /// </param>
        protected WarehouseSitePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

        internal static new WarehouseSitePropertyDescriptor Instance = new WarehouseSitePropertyDescriptor(typeof(WarehouseSite));

        #region Property Descriptors
        /// <summary>
        /// Gets the PropertyDescriptor for the SiteID property.
        /// </summary>
        public AdaptedPropertyDescriptor SiteID {
            get { return Get("SiteID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the AuthorisationID property.
        /// </summary>
        public AdaptedPropertyDescriptor AuthorisationID {
            get { return Get("AuthorisationID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ShortCode property.
        /// </summary>
        public AdaptedPropertyDescriptor ShortCode {
            get { return Get("ShortCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Name property.
        /// </summary>
        public AdaptedPropertyDescriptor Name_ {
            get { return Get("Name"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Address1 property.
        /// </summary>
        public AdaptedPropertyDescriptor Address1 {
            get { return Get("Address1"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Address2 property.
        /// </summary>
        public AdaptedPropertyDescriptor Address2 {
            get { return Get("Address2"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Address3 property.
        /// </summary>
        public AdaptedPropertyDescriptor Address3 {
            get { return Get("Address3"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Address4 property.
        /// </summary>
        public AdaptedPropertyDescriptor Address4 {
            get { return Get("Address4"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PostCode property.
        /// </summary>
        public AdaptedPropertyDescriptor PostCode {
            get { return Get("PostCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the AllowCommonStorage property.
        /// </summary>
        public AdaptedPropertyDescriptor AllowCommonStorage {
            get { return Get("AllowCommonStorage"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ActiveFromDate property.
        /// </summary>
        public AdaptedPropertyDescriptor ActiveFromDate {
            get { return Get("ActiveFromDate"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the ActiveToDate property.
        /// </summary>
        public AdaptedPropertyDescriptor ActiveToDate {
            get { return Get("ActiveToDate"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the RowVersion property.
        /// </summary>
        public AdaptedPropertyDescriptor RowVersion {
            get { return Get("RowVersion"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the DeclaredWarehouseSites property.
        /// </summary>
        public AdaptedPropertyDescriptor DeclaredWarehouseSites {
            get { return Get("DeclaredWarehouseSites"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the OfflineImport property.
        /// </summary>
        public OfflineImportPropertyDescriptor OfflineImport {
            get { return Get<OfflineImportPropertyDescriptor>("OfflineImport"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the OfflineImports property.
        /// </summary>
        public AdaptedPropertyDescriptor OfflineImports {
            get { return Get("OfflineImports"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the Authorisation property.
        /// </summary>
        public AuthorisationPropertyDescriptor Authorisation {
            get { return Get<AuthorisationPropertyDescriptor>("Authorisation"); }
        }
        #endregion
    }
    #endregion

    #region WarehousingResponse





    public class WarehousingResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

        /// <summary>
        /// Constructs a new instance of the <see cref="WarehousingResponsePropertyDescriptor"/> class.
        /// </summary> 
        public WarehousingResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

        /// <summary>
        /// Constructs a new instance of the <see cref="WarehousingResponsePropertyDescriptor" /> class representing the specified type.
        /// </summary>
        /// <param name="pComponentType">
        /// The component type the property descriptor represents.
        /// </param>
        protected WarehousingResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

        internal static new WarehousingResponsePropertyDescriptor Instance = new WarehousingResponsePropertyDescriptor(typeof(WarehousingResponse));

        #region Property Descriptors
        /// <summary>
        /// Gets the PropertyDescriptor for the WarehousingResponseID property.
        /// </summary>
        public AdaptedPropertyDescriptor WarehousingResponseID {
            get { return Get("WarehousingResponseID"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PremisesCode property.
        /// </summary>
        public AdaptedPropertyDescriptor PremisesCode {
            get { return Get("PremisesCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PremisesName property.
        /// </summary>
        public AdaptedPropertyDescriptor PremisesName {
            get { return Get("PremisesName"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PremisesStreet property.
        /// </summary>
        public AdaptedPropertyDescriptor PremisesStreet {
            get { return Get("PremisesStreet"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PremisesStreet2 property.
        /// </summary>
        public AdaptedPropertyDescriptor PremisesStreet2 {
            get { return Get("PremisesStreet2"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PremisesStreet3 property.
        /// </summary>
        public AdaptedPropertyDescriptor PremisesStreet3 {
            get { return Get("PremisesStreet3"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PremisesStreet4 property.
        /// </summary>
        public AdaptedPropertyDescriptor PremisesStreet4 {
            get { return Get("PremisesStreet4"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PremisesCity property.
        /// </summary>
        public AdaptedPropertyDescriptor PremisesCity {
            get { return Get("PremisesCity"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PremisesPostCode property.
        /// </summary>
        public AdaptedPropertyDescriptor PremisesPostCode {
            get { return Get("PremisesPostCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the PremisesCountryCode property.
        /// </summary>
        public AdaptedPropertyDescriptor PremisesCountryCode {
            get { return Get("PremisesCountryCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SpoffName property.
        /// </summary>
        public AdaptedPropertyDescriptor SpoffName {
            get { return Get("SpoffName"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SpoffCode property.
        /// </summary>
        public AdaptedPropertyDescriptor SpoffCode {
            get { return Get("SpoffCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SpoffStreet property.
        /// </summary>
        public AdaptedPropertyDescriptor SpoffStreet {
            get { return Get("SpoffStreet"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SpoffStreet2 property.
        /// </summary>
        public AdaptedPropertyDescriptor SpoffStreet2 {
            get { return Get("SpoffStreet2"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SpoffStreet3 property.
        /// </summary>
        public AdaptedPropertyDescriptor SpoffStreet3 {
            get { return Get("SpoffStreet3"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SpoffStreet4 property.
        /// </summary>
        public AdaptedPropertyDescriptor SpoffStreet4 {
            get { return Get("SpoffStreet4"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SpoffCity property.
        /// </summary>
        public AdaptedPropertyDescriptor SpoffCity {
            get { return Get("SpoffCity"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SpoffPostCode property.
        /// </summary>
        public AdaptedPropertyDescriptor SpoffPostCode {
            get { return Get("SpoffPostCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SpoffCountryCode property.
        /// </summary>
        public AdaptedPropertyDescriptor SpoffCountryCode {
            get { return Get("SpoffCountryCode"); }
        }

        /// <summary>
        /// Gets the PropertyDescriptor for the SadAcceptanceResponse property.
        /// </summary>
        public SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse {
            get { return Get<SadAcceptanceResponsePropertyDescriptor>("SadAcceptanceResponse"); }
        }
        #endregion
    }
    #endregion

}



}
