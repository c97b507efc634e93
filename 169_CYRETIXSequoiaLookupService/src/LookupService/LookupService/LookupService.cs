/*
 * Exposes a set of WCF lookup operations. Each one gets the lookup data provider from the service
 * locator under the Constants.DataProviderApi key and passes the caller's request to the provider
 * method with the same name. No state is kept between calls: the provider is resolved again for
 * each operation, and its response is returned unchanged, so all filtering, mapping and error
 * handling sits behind ILookupDataProvider. Every operation requires a transaction scope, so the
 * provider call runs under the transaction WCF creates for that call.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.DataProvider.Contracts.LookupDataProvider.ServiceContracts;
using PostSharp.Extensibility;
using CYRETIX.Common.Dependency;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Fault.BoundaryFaultHandler;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        #region ILookupService Members
        #region GetNctsStatusLookups

        /// <summary>
        /// Gets the NctsStatus
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetNctsStatusLookupResponse GetNctsStatusLookups(GetNctsStatusLookupRequest request)
        {
            // The provider is looked up on every call instead of being kept in a field, so
            // whichever registration the locator holds at call time is the one used. Any exception
            // thrown here leaves the operation early, and the transaction scope is then not
            // completed.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // The request is passed on exactly as received, with no null or field checks in this
            // method, so any validation of the NctsStatus request is left to the provider.
            GetNctsStatusLookupResponse response = lookupDataProvider.GetNctsStatusLookups(request);

            // The provider's response object is handed straight back to WCF for serialization.
            // Because the method ends without an exception, the transaction scope completes
            // automatically under the default auto-complete setting.
            return response;
        }
        #endregion

        #region GetVehicleRegistrationLookups

        /// <summary>
        /// Gets the VehicleRegistration
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetVehicleRegistrationLookupResponse GetVehicleRegistrationLookups(GetVehicleRegistrationLookupRequest request)
        {
            // Uses the same resolution key as every other operation in this class. A new lookup is
            // added by repeating this resolve, forward and return pattern against a matching
            // provider method.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // Like the NctsStatus operation, this one uses the singular Lookup names for its
            // request and response types, and they must match the provider method's signature
            // exactly.
            GetVehicleRegistrationLookupResponse response = lookupDataProvider.GetVehicleRegistrationLookups(request);

            // Nothing is added or changed on the way out, so the client receives whatever the
            // provider built.
            return response;
        }
        #endregion

        #region GetCdsInternalDeclarationTypeLookups

        /// <summary>
        /// Gets the CdsInternalDeclarationTypes.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsInternalDeclarationTypeLookupsResponse GetCdsInternalDeclarationTypeLookups(GetCdsInternalDeclarationTypeLookupsRequest request)
        {
            // This resolve runs inside the operation body, so it also falls within the transaction
            // scope that the OperationBehavior attribute requests.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // Internal declaration types come from their own provider method, separate from
            // GetCdsDeclarationTypeLookups below. The two lists are never merged here.
            GetCdsInternalDeclarationTypeLookupsResponse response = lookupDataProvider.GetCdsInternalDeclarationTypeLookups(request);

            return response;
        }
        #endregion

        #region GetCdsDeclarationTypeLookups
        /// <summary>
        /// Gets the CdsDecalarationType
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsDeclarationTypeLookupsResponse GetCdsDeclarationTypeLookups(GetCdsDeclarationTypeLookupsRequest request)
        {
            // The provider instance from this call is used only for this one request and then goes
            // out of scope.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // Any exception from the provider propagates to WCF unchanged, and the transaction
            // opened for this operation is not completed.
            GetCdsDeclarationTypeLookupsResponse response = lookupDataProvider.GetCdsDeclarationTypeLookups(request);

            return response;
        }
        #endregion

        #region GetCdsDeclarationStatusLookups

        /// <summary>
        /// Gets the CdsDeclarationStatus.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsDeclarationStatusLookupsResponse GetCdsDeclarationStatusLookups(GetCdsDeclarationStatusLookupsRequest request)
        {
            // Declaration statuses are resolved and fetched the same way as the other lookups in
            // this class.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // The request object is forwarded without being copied or altered, so any paging or
            // filter fields it carries reach the provider as sent.
            GetCdsDeclarationStatusLookupsResponse response = lookupDataProvider.GetCdsDeclarationStatusLookups(request);

            return response;
        }
        #endregion

        #region GetCdsPackageTypeLookups
        /// <summary>
        /// Gets the CdsPackageType.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsPackageTypeLookupsResponse GetCdsPackageTypeLookups(GetCdsPackageTypeLookupsRequest request)
        {
            // Resolved per call, like the others. A different provider registered under
            // Constants.DataProviderApi changes this operation's results without any edit to this
            // class.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // Package types come straight from the provider, with no sorting or filtering at this
            // layer.
            GetCdsPackageTypeLookupsResponse response = lookupDataProvider.GetCdsPackageTypeLookups(request);

            return response;
        }
        #endregion

        #region GetCdsAuthorisationHolderTypeLookups
        /// <summary>
        /// Gets the CdsAuthorisationHolderType.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsAuthorisationHolderTypeLookupsResponse GetCdsAuthorisationHolderTypeLookups(GetCdsAuthorisationHolderTypeLookupsRequest request)
        {
            // The same key is used again here, so every operation in this class reads from the
            // same registered provider.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // Authorisation holder types are fetched by forwarding the unchanged request to the
            // matching provider method.
            GetCdsAuthorisationHolderTypeLookupsResponse response = lookupDataProvider.GetCdsAuthorisationHolderTypeLookups(request);

            return response;
        }
        #endregion

        #region GetCdsPreviousDocumentTypeLookups
        /// <summary>
        /// Gets the CdsPreviousDocumentType.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsPreviousDocumentTypeLookupsResponse GetCdsPreviousDocumentTypeLookups(GetCdsPreviousDocumentTypeLookupsRequest request)
        {
            // Previous document types are handled separately from previous document categories,
            // which have their own operation below.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // Returns the provider's result directly. An empty or null list in the response is
            // passed to the client unchanged.
            GetCdsPreviousDocumentTypeLookupsResponse response = lookupDataProvider.GetCdsPreviousDocumentTypeLookups(request);

            return response;
        }
        #endregion

        #region GetCdsProcedureCodeLookups
        /// <summary>
        /// Gets the CdsProcedureCode.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsProcedureCodeLookupsResponse GetCdsProcedureCodeLookups(GetCdsProcedureCodeLookupsRequest request)
        {
            // The procedure code lookup follows the same per-call resolution pattern.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // Procedure codes and additional procedure codes come from two separate provider
            // methods, and this class does not combine them.
            GetCdsProcedureCodeLookupsResponse response = lookupDataProvider.GetCdsProcedureCodeLookups(request);

            return response;
        }
        #endregion

        #region GetCdsProcedureAdditionalCodeLookups
        /// <summary>
        /// Gets the CdsProcedureAdditionalCode.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsProcedureAdditionalCodeLookupsResponse GetCdsProcedureAdditionalCodeLookups(GetCdsProcedureAdditionalCodeLookupsRequest request)
        {
            // Additional procedure codes are resolved by the same steps as the main procedure
            // codes above.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // The request is forwarded unchanged, so any filtering of these codes is left to the
            // provider.
            GetCdsProcedureAdditionalCodeLookupsResponse response = lookupDataProvider.GetCdsProcedureAdditionalCodeLookups(request);

            return response;
        }
        #endregion

        #region GetCdsPreviousDocumentCategoryLookups
        /// <summary>
        /// Gets the CdsPreviousDocumentCategory.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsPreviousDocumentCategoryLookupsResponse GetCdsPreviousDocumentCategoryLookups(GetCdsPreviousDocumentCategoryLookupsRequest request)
        {
            // Previous document categories have their own request and response pair, separate from
            // the previous document types above.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            GetCdsPreviousDocumentCategoryLookupsResponse response = lookupDataProvider.GetCdsPreviousDocumentCategoryLookups(request);

            return response;
        }
        #endregion

        #region GetCdsDeliveryTermLookups
        /// <summary>
        /// Gets the CdsDeliveryTerm.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsDeliveryTermLookupsResponse GetCdsDeliveryTermLookups(GetCdsDeliveryTermLookupsRequest request)
        {
            // Delivery terms are looked up by the same per-call resolution.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // The response comes back from the provider with no changes made at this layer.
            GetCdsDeliveryTermLookupsResponse response = lookupDataProvider.GetCdsDeliveryTermLookups(request);

            return response;
        }
        #endregion

        #region GetCdsGuaranteeTypeLookups
        /// <summary>
        /// Gets the CdsGuaranteeType.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsGuaranteeTypeLookupResponse GetCdsGuaranteeTypeLookups(GetCdsGuaranteeTypeLookupRequest request)
        {
            // Uses the singular Lookup naming for its request and response types, unlike the other
            // Cds operations, which use Lookups.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // Guarantee types are read from the provider under this operation's transaction scope.
            GetCdsGuaranteeTypeLookupResponse response = lookupDataProvider.GetCdsGuaranteeTypeLookups(request);

            return response;
        }
        #endregion

        #region GetCdsDocumentStatusLookups
        /// <summary>
        /// Gets the CdsDocumentStatus.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [Binding]
        public GetCdsDocumentStatusLookupsResponse GetCdsDocumentStatusLookups(GetCdsDocumentStatusLookupsRequest request)
        {
            // Document statuses follow the same pattern as the rest of the operations in this
            // class.
            ILookupDataProvider lookupDataProvider = ServiceLocator.Resolve<ILookupDataProvider>(Constants.DataProviderApi);

            // The request is forwarded as received, and the provider's response is returned below
            // without any changes.
            GetCdsDocumentStatusLookupsResponse response = lookupDataProvider.GetCdsDocumentStatusLookups(request);

            return response;
        }
        #endregion
        #endregion
    }
}
