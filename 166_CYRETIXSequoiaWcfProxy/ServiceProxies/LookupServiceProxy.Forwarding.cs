// Written for the build: the members the LookupServiceProxy pieces call to hand a call on to the service (no file held them).

using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class LookupServiceProxy
    {
        /// <summary>
        /// Each Do-prefixed method passes its request unchanged to the ILookupService operation
        /// with the same name minus the Do prefix. It returns that operation's response as is.
        /// There is no catch, so any exception from creating the channel or from the call reaches
        /// the caller.
        /// </summary>
        private GetAccountLookupsResponse DoGetAccountLookups(GetAccountLookupsRequest request)
        {
            // ServiceChannel.Create<ILookupService>() runs on every invocation, and no channel
            // reference is stored in this class, so each request gets its channel from its own
            // Create call.
            return ServiceChannel.Create<ILookupService>().GetAccountLookups(request);
        }

        private GetCommunityTransitLookupsResponse DoGetCommunityTransitLookups(GetCommunityTransitLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetCommunityTransitLookups(request);
        }

        private GetMethodOfPaymentLookupsResponse DoGetMethodOfPaymentLookups(GetMethodOfPaymentLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetMethodOfPaymentLookups(request);
        }

        private GetPreviousDocumentClassLookupsResponse DoGetPreviousDocumentClassLookups(GetPreviousDocumentClassLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetPreviousDocumentClassLookups(request);
        }

        private GetPreviousDocumentTypeLookupsResponse DoGetPreviousDocumentTypeLookups(GetPreviousDocumentTypeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetPreviousDocumentTypeLookups(request);
        }

        private GetProductCodeLookupsResponse DoGetProductCodeLookups(GetProductCodeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetProductCodeLookups(request);
        }

        private GetShipmentCategoryLookupsResponse DoGetShipmentCategoryLookups(GetShipmentCategoryLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetShipmentCategoryLookups(request);
        }

        /// <summary>
        /// The Do methods differ only in their request and response types. Since the response is
        /// returned without conversion, the declared return type has to fit what the called
        /// ILookupService operation returns.
        /// </summary>
        private GetShipmentStateLookupsResponse DoGetShipmentStateLookups(GetShipmentStateLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetShipmentStateLookups(request);
        }

        private GetShipmentTypeLookupsResponse DoGetShipmentTypeLookups(GetShipmentTypeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetShipmentTypeLookups(request);
        }

        private GetTaxOverrideCodeLookupsResponse DoGetTaxOverrideCodeLookups(GetTaxOverrideCodeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetTaxOverrideCodeLookups(request);
        }

        private GetTaxRateLookupsResponse DoGetTaxRateLookups(GetTaxRateLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetTaxRateLookups(request);
        }

        private GetTaxTypeLookupsResponse DoGetTaxTypeLookups(GetTaxTypeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetTaxTypeLookups(request);
        }

        /// <summary>
        /// The response type spells Authorisations while the request type and the operation spell
        /// Authorisation. The return type must stay in step with what
        /// ILookupService.GetWarehouseAuthorisationLookups declares, so renaming one side alone
        /// stops this compiling.
        /// </summary>
        private GetWarehouseAuthorisationsLookupsResponse DoGetWarehouseAuthorisationLookups(GetWarehouseAuthorisationLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetWarehouseAuthorisationLookups(request);
        }

        private GetWarehousePremisesLookupsResponse DoGetWarehousePremisesLookups(GetWarehousePremisesLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetWarehousePremisesLookups(request);
        }

        /// <summary>
        /// The same mismatch occurs here: the response type is GetWarehouseSitesLookupsResponse,
        /// while the request type and the operation use the singular Site.
        /// </summary>
        private GetWarehouseSitesLookupsResponse DoGetWarehouseSiteLookups(GetWarehouseSiteLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetWarehouseSiteLookups(request);
        }

        /// <summary>
        /// The Internal methods are the ones the public IATA, security and NCTS lookups call. They
        /// make the same single channel call as the Do methods, and the timing and retry attributes
        /// sit on those public callers, not here.
        /// </summary>
        private GetAirWaybillStatusLookupsResponse GetAirWaybillStatusLookupsInternal(GetAirWaybillStatusLookupsRequest request)
        {
            // The request reference is handed on as received, and null is not checked here.
            // Whatever the call returns, null included, goes straight back to the public wrapper.
            return ServiceChannel.Create<ILookupService>().GetAirWaybillStatusLookups(request);
        }

        private GetConsignmentSecurityDeclarationStatusLookupsResponse GetConsignmentSecurityDeclarationStatusLookupsInternal(GetConsignmentSecurityDeclarationStatusLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetConsignmentSecurityDeclarationStatusLookups(request);
        }

        private GetExemptionCodeLookupsResponse GetExemptionCodeLookupsInternal(GetExemptionCodeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetExemptionCodeLookups(request);
        }

        private GetFwbStatusLookupsResponse GetFwbStatusLookupsInternal(GetFwbStatusLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetFwbStatusLookups(request);
        }

        private GetIataOtherChargeCodeLookupsResponse GetIataOtherChargeCodeLookupsInternal(GetIataOtherChargeCodeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetIataOtherChargeCodeLookups(request);
        }

        private GetIataOtherChargeCodeMaintenanceLookupsResponse GetIataOtherChargeCodeMaintenanceLookupsInternal(GetIataOtherChargeCodeMaintenanceLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetIataOtherChargeCodeMaintenanceLookups(request);
        }

        private GetIataSpecialHandlingCodeLookupsResponse GetIataSpecialHandlingCodeLookupsInternal(GetIataSpecialHandlingCodeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetIataSpecialHandlingCodeLookups(request);
        }

        /// <summary>
        /// Both this method and the service operation use the singular form
        /// GetMessagingBadgesLookup rather than Lookups. The public wrapper of that name relies on
        /// this exact spelling.
        /// </summary>
        private GetMessagingBadgeLookupsResponse GetMessagingBadgesLookupInternal(GetMessagingBadgeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetMessagingBadgesLookup(request);
        }

        private GetNctsControlResultCodeLookupsResponse GetNctsControlResultCodeLookupsInternal(GetNctsControlResultCodeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetNctsControlResultCodeLookups(request);
        }

        private GetNctsDeclarationTypeLookupsResponse GetNctsDeclarationTypeLookupsInternal(GetNctsDeclarationTypeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetNctsDeclarationTypeLookups(request);
        }

        private GetNctsGuaranteeTypeLookupsResponse GetNctsGuaranteeTypeLookupsInternal(GetNctsGuaranteeTypeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetNctsGuaranteeTypeLookups(request);
        }

        private GetNctsPreviousDocumentTypeLookupsResponse GetNctsPreviousDocumentTypeLookupsInternal(GetNctsPreviousDocumentTypeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetNctsPreviousDocumentTypeLookups(request);
        }

        private GetNctsProcedureTypeLookupsResponse GetNctsProcedureTypeLookupsInternal(GetNctsProcedureTypeLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetNctsProcedureTypeLookups(request);
        }

        private GetRegulatedEntityCategoryLookupsResponse GetRegulatedEntityCategoryLookupsInternal(GetRegulatedEntityCategoryLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetRegulatedEntityCategoryLookups(request);
        }

        /// <summary>
        /// This is the last of the Internal forwarders. Like the others, it returns the service
        /// result without inspecting it.
        /// </summary>
        private GetScreeningMethodLookupsResponse GetScreeningMethodLookupsInternal(GetScreeningMethodLookupsRequest request)
        {
            return ServiceChannel.Create<ILookupService>().GetScreeningMethodLookups(request);
        }

        // the lookup service the ICS lookups are read from
        private ILookupService _readWcfService
        {
            // Although it has a field-like name, this is a property. Every read runs
            // ServiceChannel.Create<ILookupService>() again, so two reads never share a stored
            // reference. Each ICS method reads it once per request.
            get { return ServiceChannel.Create<ILookupService>(); }
        }
    }
}
