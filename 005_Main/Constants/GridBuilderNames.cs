namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    /// <summary>
    /// Holds constant field values of GridBuilder names;
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        System.DiagnosticIdConstants.FxCopMsDn,
        System.DiagnosticIdConstants.CA1034_nested_types_should_not_be_visible,
        Justification = System.DiagnosticIdConstants.PurposeNameLookUp)]
    public class GridBuilderNames
    {
        /// <summary>
        /// Heleos GridBuilder name specific to the instance of entity "IHeliosCountryGroup".
        /// </summary>
        public const string HeliosCountryGroupLookupGridBuilderName = "grid://heliosCountryGroupLookupGridBuilder";

        /// <summary>
        /// CDS GridBuilder name specific to the instance of entity "ICdsCountry".
        /// </summary>
        public const string CountryLookupGridBuilderName = "grid://cdsCountryLookupGridBuilder";

        #region Sequoia POCO Interfaces

        /// <summary>
        /// Format for lookup grid builder based on the specified type.
        /// Typically used for specifying lookups for grid controls.
        /// </summary>
        /// <example>grid://{0}LookupGrid</example>
        public const string LookupGridBuilderUriFormat = "grid://{0}LookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "INctsAccount".
        /// </summary>
        public const string NctsAccountLookupGridBuilderName = "grid://NctsAccountLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IPocoAccount".
        /// </summary>
        public const string PocoAccountLookupGridBuilderName = "grid://PocoAccountLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "ICurrencyLookupSequoiaEntity".
        /// </summary>
        public const string PocoCurrencyLookupGridBuilderName = "grid://ICurrencyLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "ICountryLookupSequoiaEntity".
        /// </summary>
        public const string PocoCountryLookupGridBuilderName = "grid://ICountryLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IShedLookupSequoiaEntity".
        /// </summary>
        public const string PocoShedLookupGridBuilder = "grid://IShedLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IUnlocationIataLookupSequoiaEntity".
        /// </summary>
        public const string PocoIataUnLocationLookupGridBuilderName = "grid://IUnlocationIataLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IUnlocationOceanLookupSequoiaEntity".
        /// </summary>
        public const string PocoOceanUnLocationLookupGridBuilderName = "grid://IUnlocationOceanLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IQuasalixSupervisingOfficeLookupSequoiaEntity".
        /// </summary>
        public const string PocoQuasalixSupervisingOfficeLookupGridBuilderName = "grid://IQuasalixSupervisingOfficeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specific to the instance of entity "IUnLocationLookupCode".
        /// </summary>
        public const string UnLocationLookupCodeGridBuilder = "grid://UnLocationLookupCodeGrid";

        /// <summary>
        /// The GridBuilder name specific to the instance of entity "IOceanCarrierLookup".
        /// </summary>
        public const string OceanCarrierLookupGridBuilder = "grid://OceanCarrierLookupGrid";

        /// <summary>
        /// The GridBuilder name specific to the instance of entity "IUnLocationLookup".
        /// </summary>
        public const string UnLocationLookupGridBuilder = "grid://UnLocationLookupGrid";
        
        /// <summary>
        /// Grid builder for the ISequoiaEntityProductCodeLookup interface.
        /// </summary>
        public const string SequoiaEntityProductCodeLookupGridBuilder = "grid://IProductCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IWarehousePremisesLookupSequoiaEntity".
        /// </summary>
        public const string PocoWarehousePremesisLookupGridBuilderName = "grid://IWarehousePremisesLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IPreferenceCodeLookupSequoiaEntity".
        /// </summary>
        public const string PocoPreferenceCodeLookupGridBuilderName = "grid://IPreferenceCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IVatRateLookupSequoiaEntity".
        /// </summary>
        public const string PocoVatRateLookupGridBuilderName = "grid://IVatRateLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "ISpecialHandlingCodeLookupSequoiaEntity".
        /// </summary>
        public const string PocoIataSpecialHandlingCodeLookupGridBuilderName = "grid://ISpecialHandlingCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IOtherChargeCodeLookupSequoiaEntity".
        /// </summary>
        public const string PocoIataOtherChargeCodeLookupGridBuilderName = "grid://IOtherChargeCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "OtherChargeCodeMaintenance".
        /// </summary>
        public const string IataOtherChargeCodeMaintenanceGridBuilderName = "grid://IataOtherChargeCodeMaintenanceStaticData";

        /// <summary>
        /// The GridBuilder name specifically for "IIataOtherChargeCodeMaintenanceLookupSequoiaEntity".
        /// </summary>
        public const string IataOtherChargeCodeMaintenanceLookupGridBuilder = "grid://IIataOtherChargeCodeMaintenanceLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IChargeCodeLookupSequoiaEntity".
        /// </summary>
        public const string ChargeCodeLookupGridBuilderName = "grid://IChargeCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IJobCostingVatCodeLookupSequoiaEntity".
        /// </summary>
        public const string JobCostingVatCodeLookupGridBuilderName = "grid://IJobCostingVatCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "AirWaybillTextLookupSequoiaEntity".
        /// </summary>
        public const string AirWaybillTextLookupGridBuilderName = "grid://IAirWaybillTextLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "IJobCostingExchangeRateLookupSequoiaEntity".
        /// </summary>
        public const string JobCostingExchangeRateLookupGridBuilderName = "grid://IJobCostingExchangeRateLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// The GridBuilder name specifically for "WarehouseLookupSequoiaEntity".
        /// </summary>
        public const string WarehouseLookupGridBuilderName = "grid://WarehouseLookupSequoiaEntityLookupGrid";

        #region Declaration 

        /// <summary>
        /// Provides the Grid Builder name for item favourites.
        /// </summary>
        public const string ImportDeclarationItemFavoritesGridBuilderName = "grid://importDeclarationItemFavoritesGridBuilderName";

        /// <summary>
        /// Provides the Grid Builder name for item favourites.
        /// </summary>
        public const string ExportDeclarationItemFavoritesGridBuilderName = "grid://exportDeclarationItemFavoritesGridBuilderName";

       #endregion

       #region Customs Transit
        /// <summary>
       /// Gets the grid constant name for grid view for CTC Transport Means Type.
       /// </summary>
        public const string CtcTransportMeansTypeGridBuilderName = "grid://ctcTransportMeansTypeGridBuilder";
        #endregion
        #endregion

        #region Job 
        /// <summary>
        /// The GridBuilder name specifically for Job.
        /// </summary>
        public const string JobEntityOpenerGridBuilderName = "grid://jobEntityOpenerGridBuilderNameGridBuilder";
        #endregion
    }
}
