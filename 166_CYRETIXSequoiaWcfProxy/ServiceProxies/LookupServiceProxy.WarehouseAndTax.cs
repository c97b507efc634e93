/*
 * Implements fifteen more ILookupService operations by passing each request unchanged to a
 * same-named Do-prefixed method on this proxy and returning that method's response as it is. None
 * of these bodies inspects the request, shares state or adds handling of its own. Each carries
 * OperationData with Direction.Bidirectional, which sets these methods apart from the lookups that
 * build their results in the proxy.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using System.ServiceModel;
using System.ServiceModel.Configuration;

using PostSharp.Aspects;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    /// <summary>
    /// LookupService proxy - instance context is per call
    /// </summary>
    public partial class LookupServiceProxy : ILookupService
    {
        /// <summary>
        /// Every method here carries the same OperationData attribute. It sits on the public
        /// interface method, not on the Do method that the body calls.
        /// </summary>
        [OperationData(Direction.Bidirectional)]
        public GetPreviousDocumentClassLookupsResponse GetPreviousDocumentClassLookups(GetPreviousDocumentClassLookupsRequest request)
        {
            // The request is passed on as the same reference, null included. Any checking or
            // exception comes from DoGetPreviousDocumentClassLookups.
            return (this.DoGetPreviousDocumentClassLookups(request));
        }

        [OperationData(Direction.Bidirectional)]
        public GetPreviousDocumentTypeLookupsResponse GetPreviousDocumentTypeLookups(GetPreviousDocumentTypeLookupsRequest request)
        {
            return (this.DoGetPreviousDocumentTypeLookups(request));
        }

        [OperationData(Direction.Bidirectional)]
        public GetProductCodeLookupsResponse GetProductCodeLookups(GetProductCodeLookupsRequest request)
        {
            return (this.DoGetProductCodeLookups(request));
        }

        [OperationData(Direction.Bidirectional)]
        public GetAccountLookupsResponse GetAccountLookups(GetAccountLookupsRequest request)
        {
            return (this.DoGetAccountLookups(request));
        }

        [OperationData(Direction.Bidirectional)]
        public GetWarehousePremisesLookupsResponse GetWarehousePremisesLookups(GetWarehousePremisesLookupsRequest request)
        {
            return (this.DoGetWarehousePremisesLookups(request));
        }

        /// <summary>
        /// The public method name says Authorisation, but the response type is
        /// GetWarehouseAuthorisationsLookupsResponse. The Do method keeps the singular name of the
        /// operation.
        /// </summary>
        [OperationData(Direction.Bidirectional)]
        public GetWarehouseAuthorisationsLookupsResponse GetWarehouseAuthorisationLookups(GetWarehouseAuthorisationLookupsRequest request)
        {
            return (this.DoGetWarehouseAuthorisationLookups(request));
        }

        /// <summary>
        /// Likewise, the site lookup returns GetWarehouseSitesLookupsResponse, while the request
        /// and the Do method use the singular Site.
        /// </summary>
        [OperationData(Direction.Bidirectional)]
        public GetWarehouseSitesLookupsResponse GetWarehouseSiteLookups(GetWarehouseSiteLookupsRequest request)
        {
            return (this.DoGetWarehouseSiteLookups(request));
        }

        /// <summary>
        /// The three shipment lookups each make their own Do call. A caller that needs the type,
        /// category and state lists makes three operation calls.
        /// </summary>
        [OperationData(Direction.Bidirectional)]
        public GetShipmentTypeLookupsResponse GetShipmentTypeLookups(GetShipmentTypeLookupsRequest request)
        {
            return (this.DoGetShipmentTypeLookups(request));
        }

        [OperationData(Direction.Bidirectional)]
        public GetShipmentCategoryLookupsResponse GetShipmentCategoryLookups(GetShipmentCategoryLookupsRequest request)
        {
            return (this.DoGetShipmentCategoryLookups(request));
        }

        [OperationData(Direction.Bidirectional)]
        public GetShipmentStateLookupsResponse GetShipmentStateLookups(GetShipmentStateLookupsRequest request)
        {
            return (this.DoGetShipmentStateLookups(request));
        }

        [OperationData(Direction.Bidirectional)]
        public GetCommunityTransitLookupsResponse GetCommunityTransitLookups(GetCommunityTransitLookupsRequest request)
        {
            return (this.DoGetCommunityTransitLookups(request));
        }

        /// <summary>
        /// The tax rate, type and override code lookups return exactly what their Do methods
        /// return. Nothing is cached here, so every call reaches DoGetTaxRateLookups again.
        /// </summary>
        [OperationData(Direction.Bidirectional)]
        public GetTaxRateLookupsResponse GetTaxRateLookups(GetTaxRateLookupsRequest request)
        {
            return (this.DoGetTaxRateLookups(request));
        }

        [OperationData(Direction.Bidirectional)]
        public GetTaxTypeLookupsResponse GetTaxTypeLookups(GetTaxTypeLookupsRequest request)
        {
            return (this.DoGetTaxTypeLookups(request));
        }

        [OperationData(Direction.Bidirectional)]
        public GetTaxOverrideCodeLookupsResponse GetTaxOverrideCodeLookups(GetTaxOverrideCodeLookupsRequest request)
        {
            return (this.DoGetTaxOverrideCodeLookups(request));
        }

        /// <summary>
        /// The last operation in this class section. A new operation added here would follow the
        /// same pairing of attribute, public method and Do method.
        /// </summary>
        [OperationData(Direction.Bidirectional)]
        public GetMethodOfPaymentLookupsResponse GetMethodOfPaymentLookups(GetMethodOfPaymentLookupsRequest request)
        {
            return (this.DoGetMethodOfPaymentLookups(request));
        }
    }
}
