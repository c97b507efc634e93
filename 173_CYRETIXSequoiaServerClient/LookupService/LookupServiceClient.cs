/*
 * Gives callers one typed method per lookup query and forwards each request unchanged to the
 * matching operation of the ILookupService contract. The connection plumbing comes from the
 * ServiceClient<ILookupService> base class. Every lookup method asks the base for a fresh
 * disposable proxy, calls the operation on its Channel, returns the response and disposes the
 * proxy when the using block ends. No state is shared between calls apart from the static logger
 * and whatever the base keeps from construction (the endpoint name and, in one constructor, a
 * credential). Callers only need to construct the client; they can then call any lookup in any
 * order.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.LookupService
{
    /// <summary>
    /// Implements ILookupServiceClient by delegating every member to ILookupService through the
    /// proxy that the inherited GetDisposableProxy hands out. The class holds no instance fields of
    /// its own, so a lookup's result depends only on the request and on the remote operation. To
    /// add a lookup, add it to the client interface and the service contract, then copy the same
    /// using-proxy-return shape. Keep the channel method name exactly as the contract spells it,
    /// because several public names here differ from the operation they call.
    /// </summary>
    public class LookupServiceClient : ServiceClient<ILookupService>, ILookupServiceClient
    {
        #region Logging Declarations
        /// <summary>
        /// Built once per type in a static initializer and shared by every instance. In a static
        /// field initializer, MethodBase.GetCurrentMethod() returns the type's static constructor,
        /// so DeclaringType resolves to LookupServiceClient without naming the type as a literal.
        /// The logger therefore stays correct if this line is copied into another class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// Passes the endpoint configuration name to the base without a credential. The base
        /// decides how the name is resolved into a connection; this constructor only records it
        /// through the log line below. Choose this overload when no explicit credential is needed
        /// for the endpoint.
        /// </summary>
        public LookupServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            // Writes the endpoint name at debug level, wrapped in square brackets so that leading
            // or trailing whitespace in the configured name stays visible in the log. This runs
            // after the base constructor has finished, so any exception thrown by the base for
            // this name surfaces before the message is written.
            Logger.DebugFormat("Creating a new LookupServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Same as the single-argument constructor, but also hands an ICredential to the base so
        /// that proxies created later can use it. The credential is passed straight through and is
        /// not stored or inspected in this class.
        /// </summary>
        public LookupServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            // The message is the same text as the other constructor and includes only the endpoint
            // name, so the log does not show which overload was used or any detail of the
            // credential.
            Logger.DebugFormat("Creating a new LookupServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Each lookup method in this class has this contract: the request object goes to the
        /// service operation unchanged, and the response object the operation returns goes back to
        /// the caller as is. This class does no validation, null check, retry, caching or logging
        /// per call. A null request reaches the channel call as null, and whatever that produces, a
        /// result or an exception, reaches the caller.
        /// </summary>
        public GetCountryLookupsResponse GetCountryLookups(GetCountryLookupsRequest request)
        {
            // The using block makes sure the proxy is disposed whenever the block exits, whether
            // it returns normally or throws. If GetDisposableProxy itself throws, proxy is never
            // assigned, so there is nothing to dispose and the exception propagates directly. If
            // Dispose throws while an exception from the channel call is in flight, the language
            // rules let the Dispose exception replace the original one.
            using (var proxy = GetDisposableProxy())
            {
                // The return expression is evaluated first, so the response is fully received and
                // held before the finally step disposes the proxy. The caller therefore gets a
                // response object that was obtained while the proxy was still open. Code added
                // after this return inside the block would never run.
                return proxy.Channel.GetCountryLookups(request);
            }
        }

        /// <summary>
        /// Gets its own proxy rather than sharing the one from GetCountryLookups. Calling several
        /// lookups in a row therefore opens and disposes one proxy per call, and nothing from an
        /// earlier lookup's proxy carries into a later one.
        /// </summary>
        public GetCountryGroupLookupsResponse GetCountryGroupLookups(GetCountryGroupLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCountryGroupLookups(request);
            }
        }

        /// <summary>
        /// A plain pass-through like the others. Any filtering of codes by fields on the request
        /// happens in the service operation, not in this method, so changing the request type's
        /// fields needs no change here.
        /// </summary>
        public GetCpcCodeLookupsResponse GetCpcCodeLookups(GetCpcCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCpcCodeLookups(request);
            }
        }

        public GetCurrencyLookupsResponse GetCurrencyLookups(GetCurrencyLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCurrencyLookups(request);
            }
        }

        public GetDocumentCodeLookupsResponse GetDocumentCodeLookups(GetDocumentCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDocumentCodeLookups(request);
            }
        }

        public GetDocumentStatusLookupsResponse GetDocumentStatusLookups(GetDocumentStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDocumentStatusLookups(request);
            }
        }

        /// <summary>
        /// Rate lookups take the same path as the code lookups. Any date or validity selection
        /// carried on the request is applied by the service, because this method does not read the
        /// request.
        /// </summary>
        public GetDutyRateLookupsResponse GetDutyRateLookups(GetDutyRateLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDutyRateLookups(request);
            }
        }

        public GetDutyTypeLookupsResponse GetDutyTypeLookups(GetDutyTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDutyTypeLookups(request);
            }
        }

        public GetPackageKindLookupsResponse GetPackageKindLookups(GetPackageKindLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetPackageKindLookups(request);
            }
        }

        public GetPreferenceCodeLookupsResponse GetPreferenceCodeLookups(GetPreferenceCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetPreferenceCodeLookups(request);
            }
        }

        public GetValuationAdjustmentCodeLookupsResponse GetValuationAdjustmentCodeLookups(GetValuationAdjustmentCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetValuationAdjustmentCodeLookups(request);
            }
        }

        public GetValuationMethodLookupsResponse GetValuationMethodLookups(GetValuationMethodLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetValuationMethodLookups(request);
            }
        }

        public GetVatRateLookupsResponse GetVatRateLookups(GetVatRateLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetVatRateLookups(request);
            }
        }

        public GetIncoTermLookupsResponse GetIncoTermLookups(GetIncoTermLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIncoTermLookups(request);
            }
        }

        /// <summary>
        /// Same per-call proxy pattern. The badge lookups here and GetMessageBadgesLookup further
        /// down forward to different contract operations with different request and response types.
        /// </summary>
        public GetBadgeLookupsResponse GetBadgeLookups(GetBadgeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetBadgeLookups(request);
            }
        }

        public GetUnLocationLookupsResponse GetUnLocationLookups(GetUnLocationLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetUnLocationLookups(request);
            }
        }

        public GetSdcCodeLookupsResponse GetSdcCodeLookups(GetSdcCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetSdcCodeLookups(request);
            }
        }

        public GetAirCarrierLookupsResponse GetAirCarrierLookups(GetAirCarrierLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetAirCarrierLookups(request);
            }
        }

        public GetAgentLookupsResponse GetAgentLookups(GetAgentLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetAgentLookups(request);
            }
        }

        public GetShedLookupsResponse GetShedLookups(GetShedLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetShedLookups(request);
            }
        }

        public GetCustomsStatusLookupsResponse GetCustomsStatusLookups(GetCustomsStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCustomsStatusLookups(request);
            }
        }

        public GetDeclarationTypeLookupsResponse GetDeclarationTypeLookups(GetDeclarationTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDeclarationTypeLookups(request);
            }
        }

        public GetEntryRouteLookupsResponse GetEntryRouteLookups(GetEntryRouteLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetEntryRouteLookups(request);
            }
        }

        public GetTransportModeLookupsResponse GetTransportModeLookups(GetTransportModeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTransportModeLookups(request);
            }
        }

        public GetRepresentationLookupsResponse GetRepresentationLookups(GetRepresentationLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetRepresentationLookups(request);
            }
        }

        public GetEuCustomsOfficeLookupsResponse GetEuCustomsOfficeLookups(GetEuCustomsOfficeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetEuCustomsOfficeLookups(request);
            }
        }

        public GetStatusOfExportEntryLookupsResponse GetStatusOfExportEntryLookups(GetStatusOfExportEntryLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetStatusOfExportEntryLookups(request);
            }
        }

        /// <summary>
        /// The public method name uses "Codes" while the request and response types use "Code". The
        /// channel operation carries the same name as this public method, so both the client
        /// interface and the service contract must keep that exact spelling for the call to bind.
        /// </summary>
        public GetAiStatementCodeLookupsResponse GetAiStatementCodesLookups(GetAiStatementCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetAiStatementCodesLookups(request);
            }
        }

        public GetExternalJobReferenceTypeLookupsResponse GetExternalJobReferenceTypeLookups(GetExternalJobReferenceTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetExternalJobReferenceTypeLookups(request);
            }
        }

        /// <summary>
        /// Exchange rates go through this generic client the same way as static codes.
        /// GetJobCostingExchangeRateLookups further down uses separate request and response types
        /// and a separate operation, so the two are not interchangeable.
        /// </summary>
        public GetExchangeRateLookupsResponse GetExchangeRateLookups(GetExchangeRateLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetExchangeRateLookups(request);
            }
        }

        public GetPreviousDocumentClassLookupsResponse GetPreviousDocumentClassLookups(GetPreviousDocumentClassLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetPreviousDocumentClassLookups(request);
            }
        }

        public GetPreviousDocumentTypeLookupsResponse GetPreviousDocumentTypeLookups(GetPreviousDocumentTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetPreviousDocumentTypeLookups(request);
            }
        }
		
		/// <summary>
		/// This method is indented with tabs where its neighbours use spaces. The behaviour is the
		/// same proxy-per-call forwarding.
		/// </summary>
		public GetProductCodeLookupsResponse GetProductCodeLookups(GetProductCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetProductCodeLookups(request);
            }
        }

        /// <summary>
        /// The parameter sits on its own line only for layout. The method behaves exactly like the
        /// single-line lookups above it.
        /// </summary>
        public GetAccountLookupsResponse GetAccountLookups(
            GetAccountLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetAccountLookups(request);
            }
        }

        public GetAccountContactLookupsResponse GetAccountContactLookups(
            GetAccountContactLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetAccountContactLookups(request);
            }
        }

        public GetWarehousePremisesLookupsResponse GetWarehousePremisesLookups(
            GetWarehousePremisesLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetWarehousePremisesLookups(request);
            }
        }

        /// <summary>
        /// The method and request names use "Authorisation" in the singular, but the response type
        /// is GetWarehouseAuthorisationsLookupsResponse in the plural. Keep both names exactly as
        /// they are when referring to this member from the interface or from callers.
        /// </summary>
        public GetWarehouseAuthorisationsLookupsResponse GetWarehouseAuthorisationLookups(
            GetWarehouseAuthorisationLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetWarehouseAuthorisationLookups(request);
            }
        }

        /// <summary>
        /// As with the authorisation lookup, the method and request use "Site" while the response
        /// type is GetWarehouseSitesLookupsResponse. The channel operation takes the singular
        /// method name.
        /// </summary>
        public GetWarehouseSitesLookupsResponse GetWarehouseSiteLookups(
            GetWarehouseSiteLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetWarehouseSiteLookups(request);
            }
        }

        public GetShipmentTypeLookupsResponse GetShipmentTypeLookups(
            GetShipmentTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetShipmentTypeLookups(request);
            }
        }

        public GetShipmentCategoryLookupsResponse GetShipmentCategoryLookups(
            GetShipmentCategoryLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetShipmentCategoryLookups(request);
            }
        }

        public GetShipmentStateLookupsResponse GetShipmentStateLookups(
            GetShipmentStateLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetShipmentStateLookups(request);
            }
        }

        /// <summary>
        /// A single-line signature among multi-line neighbours. The flow is the same: the request
        /// goes to the channel and the response comes back to the caller.
        /// </summary>
        public GetCommunityTransitLookupsResponse GetCommunityTransitLookups(GetCommunityTransitLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCommunityTransitLookups(request);
            }
        }

        public GetTaxRateLookupsResponse GetTaxRateLookups(
            GetTaxRateLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTaxRateLookups(request);
            }
        }

        public GetTaxTypeLookupsResponse GetTaxTypeLookups(
            GetTaxTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTaxTypeLookups(request);
            }
        }

        public GetTaxOverrideCodeLookupsResponse GetTaxOverrideCodeLookups(
            GetTaxOverrideCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTaxOverrideCodeLookups(request);
            }
        }

        public GetMethodOfPaymentLookupsResponse GetMethodOfPaymentLookups(
            GetMethodOfPaymentLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetMethodOfPaymentLookups(request);
            }
        }

        public GetTaxPaymentMethodLookupsResponse GetTaxPaymentMethodLookups(
            GetTaxPaymentMethodLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTaxPaymentMethodLookups(request);
            }
        }

        /// <summary>
        /// Another straight pass-through. Any prefix matching or account scoping implied by the
        /// request is done by the service operation, since this method never reads the request.
        /// </summary>
        public GetDanPrefixLookupsResponse GetDanPrefixLookups(GetDanPrefixLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDanPrefixLookups(request);
            }
        }

        public GetQuasalixSupervisingOfficeLookupsResponse GetQuasalixSupervisingOfficeLookups(
            GetQuasalixSupervisingOfficeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetQuasalixSupervisingOfficeLookups(request);
            }
        }

        public GetSubDivisionLookupsResponse GetSubDivisionLookups(
            GetSubDivisionLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetSubDivisionLookups(request);
            }
        }

        public GetFecInstructionLookupsResponse GetFecInstructionLookups(
            GetFecInstructionLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetFecInstructionLookups(request);
            }
        }

        public GetOceanCarrierLookupsResponse GetOceanCarrierLookups(GetOceanCarrierLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetOceanCarrierLookups(request);
            }
        }

        public GetStockRemovalStateLookupsResponse GetStockRemovalStateLookups(GetStockRemovalStateLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetStockRemovalStateLookups(request);
            }
        }

        public GetCpcMeasureGroupLookupsResponse GetCpcMeasureGroupLookups(GetCpcMeasureGroupLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCpcMeasureGroupLookups(request);
            }
        }

        public GetCpcMeasureTypeLookupsResponse GetCpcMeasureTypeLookups(GetCpcMeasureTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCpcMeasureTypeLookups(request);
            }
        }

        public GetMeasureProcessCodeLookupsResponse GetMeasureProcessCodeLookups(GetMeasureProcessCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetMeasureProcessCodeLookups(request);
            }
        }

        public GetCpcMeasureReliefAllowedLookupsResponse GetCpcMeasureReliefAllowedLookups(GetCpcMeasureReliefAllowedLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCpcMeasureReliefAllowedLookups(request);
            }
        }

        public GetStockRecordEventTypeLookupsResponse GetStockRecordEventTypeLookups(GetStockRecordEventTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetStockRecordEventTypeLookups(request);
            }
        }
		
        
        /// <summary>
        /// A run of consolidation state, type and category lookups starts here. Each of the three
        /// opens and disposes its own proxy, so a screen that needs all three makes three separate
        /// proxy round trips.
        /// </summary>
        public GetConsolidationStateLookupsResponse GetConsolidationStateLookups(GetConsolidationStateLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetConsolidationStateLookups(request);
            }
        }

        public GetConsolidationTypeLookupsResponse GetConsolidationTypeLookups(GetConsolidationTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetConsolidationTypeLookups(request);
            }
        }

        public GetConsolidationCategoryLookupsResponse GetConsolidationCategoryLookups(GetConsolidationCategoryLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetConsolidationCategoryLookups(request);
            }
        }

        public GetAirWaybillStatusLookupsResponse GetAirWaybillStatusLookups(GetAirWaybillStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetAirWaybillStatusLookups(request);
            }
        }

        public GetFwbStatusLookupsResponse GetFwbStatusLookups(GetFwbStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetFwbStatusLookups(request);
            }
        }

        public GetIataSpecialHandlingCodeLookupsResponse GetIataSpecialHandlingCodeLookups(GetIataSpecialHandlingCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIataSpecialHandlingCodeLookups(request);
            }
        }

        public GetIataOtherChargeCodeLookupsResponse GetIataOtherChargeCodeLookups(GetIataOtherChargeCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIataOtherChargeCodeLookups(request);
            }
        }

        /// <summary>
        /// The public member is GetMessageBadgesLookup, but it calls the contract operation
        /// GetMessagingBadgesLookup. It also takes GetMessagingBadgeLookupsRequest, so the client
        /// name, the contract name and the type names all differ, and each must stay as spelled.
        /// </summary>
        public GetMessagingBadgeLookupsResponse GetMessageBadgesLookup(GetMessagingBadgeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                // The channel operation is GetMessagingBadgesLookup, not the public
                // GetMessageBadgesLookup. Renaming either one alone breaks either the interface
                // implementation or the contract call.
                return proxy.Channel.GetMessagingBadgesLookup(request);
            }
        }

        /// <summary>
        /// A separate operation from GetIataOtherChargeCodeLookups above, with its own request and
        /// response types. Results from one cannot stand in for the other without going through the
        /// service.
        /// </summary>
        public GetIataOtherChargeCodeMaintenanceLookupsResponse GetIataOtherChargeCodeMaintenanceLookups(GetIataOtherChargeCodeMaintenanceLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIataOtherChargeCodeMaintenanceLookups(request);
            }
        }
        
        public GetConsignmentSecurityDeclarationStatusLookupsResponse GetConsignmentSecurityDeclarationStatusLookups(
            GetConsignmentSecurityDeclarationStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetConsignmentSecurityDeclarationStatusLookups(request);
            }
        }

        public GetExemptionCodeLookupsResponse GetExemptionCodeLookups(GetExemptionCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetExemptionCodeLookups(request);
            }
        }

        public GetScreeningMethodLookupsResponse GetScreeningMethodLookups(GetScreeningMethodLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetScreeningMethodLookups(request);
            }
        }
    
        public GetRegulatedEntityCategoryLookupsResponse GetRegulatedEntityCategoryLookups(GetRegulatedEntityCategoryLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetRegulatedEntityCategoryLookups(request);
            }
        }

        /// <summary>
        /// The request and response type names use the singular "Lookup" while the method and the
        /// channel operation use "Lookups". Later NCTS lookups in this class use the plural on
        /// their types.
        /// </summary>
        public GetNctsArrivalStatusLookupResponse GetNctsArrivalStatusLookups(GetNctsArrivalStatusLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsArrivalStatusLookups(request);
            }
        }

        public GetNctsControlResultCodeLookupsResponse GetNctsControlResultCodeLookups(GetNctsControlResultCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsControlResultCodeLookups(request);
            }
        }

        public GetNctsDeclarationTypeLookupsResponse GetNctsDeclarationTypeLookups(GetNctsDeclarationTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsDeclarationTypeLookups(request);
            }
        }

        public GetNctsGuaranteeTypeLookupsResponse GetNctsGuaranteeTypeLookups(GetNctsGuaranteeTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsGuaranteeTypeLookups(request);
            }
        }

        public GetNctsPreviousDocumentTypeLookupsResponse GetNctsPreviousDocumentTypeLookups(GetNctsPreviousDocumentTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsPreviousDocumentTypeLookups(request);
            }
        }

        public GetNctsProcedureTypeLookupsResponse GetNctsProcedureTypeLookups(GetNctsProcedureTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsProcedureTypeLookups(request);
            }
        }

        public GetNctsProducedDocumentCodeLookupsResponse GetNctsProducedDocumentCodeLookups(GetNctsProducedDocumentCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsProducedDocumentCodeLookups(request);
            }
        }

        public GetNctsSpecialMentionCodeLookupsResponse GetNctsSpecialMentionCodeLookups(GetNctsSpecialMentionCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsSpecialMentionCodeLookups(request);
            }
        }

        public GetNctsSpecificCircumstanceIndicatorLookupsResponse GetNctsSpecificCircumstanceIndicatorLookups(GetNctsSpecificCircumstanceIndicatorLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsSpecificCircumstanceIndicatorLookups(request);
            }
        }

        /// <summary>
        /// Same proxy-per-call forwarding. The response type is returned to the caller without
        /// being inspected.
        /// </summary>
        public GetDepStateLookupsResponse GetDepStateLookups(GetDepStateLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDepStateLookups(request);
            }
        }

        public GetIcsCodeLookupsResponse GetIcsCodeLookups(GetIcsCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsCodeLookups(request);
            }
        }

        /// <summary>
        /// Job costing lookups start here. They share the client and the forwarding pattern with
        /// the customs lookups but use their own request and response types, so a job costing
        /// lookup cannot be answered by a similarly named customs one.
        /// </summary>
        public GetJobCostingStatusLookupsResponse GetJobCostingStatusLookups(GetJobCostingStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetJobCostingStatusLookups(request);
            }
        }

        public GetAccrualStatusLookupsResponse GetAccrualStatusLookups(GetAccrualStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetAccrualStatusLookups(request);
            }
        }

        public GetSaleStatusLookupsResponse GetSaleStatusLookups(GetSaleStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetSaleStatusLookups(request);
            }
        }

        public GetJobCostingVatCodeLookupsResponse GetJobCostingVatCodeLookups(GetJobCostingVatCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetJobCostingVatCodeLookups(request);
            }
        }

        public GetAirWaybillTextLookupsResponse GetAirWaybillTextLookups(GetAirWaybillTextLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetAirWaybillTextLookups(request);
            }
        }

        public GetJobCostingSalesInvoiceStatusLookupsResponse GetJobCostingSalesInvoiceStatusLookups(GetJobCostingSalesInvoiceStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetJobCostingSalesInvoiceStatusLookups(request);
            }
        }

        public GetJobCostingTermsOfPaymentLookupsResponse GetJobCostingTermsOfPaymentLookups(GetJobCostingTermsOfPaymentLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetJobCostingTermsOfPaymentLookups(request);
            }
        }

        public GetJobCostingChargeCodeLookupsResponse GetJobCostingChargeCodeLookups(GetJobCostingChargeCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetJobCostingChargeCodeLookups(request);
            }
        }

        public GetPurchaseInvoiceStatusLookupsResponse GetPurchaseInvoiceStatusLookups(GetPurchaseInvoiceStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetPurchaseInvoiceStatusLookups(request);
            }
        }

        public GetActualCostStatusLookupsResponse GetActualCostStatusLookups(GetActualCostStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetActualCostStatusLookups(request);
            }
        }

        public GetTransferBatchStatusLookupsResponse GetTransferBatchStatusLookups(GetTransferBatchStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTransferBatchStatusLookups(request);
            }
        }

        public GetAccountingSystemLookupsResponse GetAccountingSystemLookups(GetAccountingSystemLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetAccountingSystemLookups(request);
            }
        }

        /// <summary>
        /// Like several members after it, this uses a singular "Lookup" on its request and response
        /// types and the plural "Lookups" on the method and the channel operation. Match each name
        /// exactly when implementing the interface.
        /// </summary>
        public GetMovementGuaranteeStatusLookupResponse GetMovementGuaranteeStatusLookups(GetMovementGuaranteeStatusLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetMovementGuaranteeStatusLookups(request);
            }
        }

        /// <summary>
        /// Separate from GetExchangeRateLookups, with its own types and its own operation.
        /// Switching a caller from one to the other means changing both the request and the
        /// response type it handles.
        /// </summary>
        public GetJobCostingExchangeRateLookupResponse GetJobCostingExchangeRateLookups(GetJobCostingExchangeRateLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetJobCostingExchangeRateLookups(request);
            }
        }

        public GetNctsStatusLookupResponse GetNctsStatusLookups(GetNctsStatusLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetNctsStatusLookups(request);
            }
        }

        public GetVehicleRegistrationLookupResponse GetVehicleRegistrationLookups(GetVehicleRegistrationLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetVehicleRegistrationLookups(request);
            }
        }

        /// <summary>
        /// CDS lookups start here. They follow the same proxy-per-call forwarding; the only
        /// difference between them is which contract operation each one calls.
        /// </summary>
        public GetCdsInternalDeclarationTypeLookupsResponse GetCdsInternalDeclarationTypeLookups(GetCdsInternalDeclarationTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsInternalDeclarationTypeLookups(request);
            }
        }
        
        public GetCdsDeclarationTypeLookupsResponse GetCdsDeclarationTypeLookups(GetCdsDeclarationTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsDeclarationTypeLookups(request);
            }
        }
        
        public GetCdsDeclarationStatusLookupsResponse GetCdsDeclarationStatusLookups(GetCdsDeclarationStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsDeclarationStatusLookups(request);
            }
        }

        public GetCdsPackageTypeLookupsResponse GetCdsPackageTypeLookups(GetCdsPackageTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsPackageTypeLookups(request);
            }
        }

        public GetCdsAuthorisationHolderTypeLookupsResponse GetCdsAuthorisationHolderTypeLookups(GetCdsAuthorisationHolderTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsAuthorisationHolderTypeLookups(request);
            }
        }

        public GetCdsPreviousDocumentTypeLookupsResponse GetCdsPreviousDocumentTypeLookups(GetCdsPreviousDocumentTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsPreviousDocumentTypeLookups(request);
            }
        }

        public GetCdsProcedureCodeLookupsResponse GetCdsProcedureCodeLookups(GetCdsProcedureCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsProcedureCodeLookups(request);
            }
        }

        public GetCdsProcedureAdditionalCodeLookupsResponse GetCdsProcedureAdditionalCodeLookups(GetCdsProcedureAdditionalCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsProcedureAdditionalCodeLookups(request);
            }
        }

        public GetCdsPreviousDocumentCategoryLookupsResponse GetCdsPreviousDocumentCategoryLookups(GetCdsPreviousDocumentCategoryLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsPreviousDocumentCategoryLookups(request);
            }
        }

        public GetCdsDeliveryTermLookupsResponse GetCdsDeliveryTermLookups(GetCdsDeliveryTermLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsDeliveryTermLookups(request);
            }
        }

        public GetCdsGuaranteeTypeLookupResponse GetCdsGuaranteeTypeLookups(GetCdsGuaranteeTypeLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsGuaranteeTypeLookups(request);
            }
        }

        public GetCdsAiStatementCodeLookupsResponse GetCdsAiStatementCodeLookups(GetCdsAiStatementCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsAiStatementCodeLookups(request);
            }
        }

        public GetCdsDocumentCodeLookupsResponse GetCdsDocumentCodeLookups(GetCdsDocumentCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsDocumentCodeLookups(request);
            }
        }

        public GetCdsDocumentStatusLookupsResponse GetCdsDocumentStatusLookups(GetCdsDocumentStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsDocumentStatusLookups(request);
            }
        }

        public GetCdsPreferenceLookupsResponse GetCdsPreferenceLookups(GetCdsPreferenceLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsPreferenceLookups(request);
            }
        }

        public GetCdsMethodOfPaymentLookupsResponse GetCdsMethodOfPaymentLookups(GetCdsMethodOfPaymentLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsMethodOfPaymentLookups(request);
            }
        }

        public GetCdsTaxTypeLookupsResponse GetCdsTaxTypeLookups(GetCdsTaxTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsTaxTypeLookups(request);
            }
        }

        public GetCdsSupplyChainActorRoleLookupsResponse GetCdsSupplyChainActorRoleLookups(GetCdsSupplyChainActorRoleLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsSupplyChainActorRoleLookups(request);
            }
        }

        public GetCdsFiscalReferenceRoleLookupsResponse GetCdsFiscalReferenceRoleLookups(GetCdsFiscalReferenceRoleLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsFiscalReferenceRoleLookups(request);
            }
        }

        /// <summary>
        /// The request type is spelled GetCdsMeasurementUnitLookupsResquest, and the response uses
        /// the usual Response suffix. This member must refer to the request type by exactly that
        /// spelling to match the contract.
        /// </summary>
        public GetCdsMeasurementUnitLookupsResponse GetCdsMeasurementUnitLookups(GetCdsMeasurementUnitLookupsResquest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsMeasurementUnitLookups(request);
            }
        }

        public GetCdsGoodsLocationLookupsResponse GetCdsGoodsLocationLookups(GetCdsGoodsLocationLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsGoodsLocationLookups(request);
            }
        }

        public GetCdsAdditionDeductionLookupsResponse GetCdsAdditionDeductionLookups(GetCdsAdditionDeductionLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsAdditionDeductionLookups(request);
            }
        }

        public GetCdsCommodityAdditionalCodeLookupsResponse GetCdsCommodityAdditionalCodeLookups(GetCdsCommodityAdditionalCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsCommodityAdditionalCodeLookups(request);
            }
        }

        /// <summary>
        /// This returns validation rules rather than a code list, yet it goes through the same
        /// per-call proxy and is forwarded unchanged. Its name has no "Lookups" suffix on either
        /// side of the call.
        /// </summary>
        public GetCdsDeclarationValidationRulesResponse GetCdsDeclarationValidationRules(GetCdsDeclarationValidationRulesRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsDeclarationValidationRules(request);
            }
        }

        public GetCdsValuationMethodLookupsResponse GetCdsValuationMethodLookups(GetCdsValuationMethodLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsValuationMethodLookups(request);
            }
        }

        public GetCdsNatureOfTransactionLookupsResponse GetCdsNatureOfTransactionLookups(GetCdsNatureOfTransactionLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsNatureOfTransactionLookups(request);
            }
        }

        /// <summary>
        /// The request and response types use the singular "Lookup" while the method name is
        /// plural; the channel operation takes the method's name.
        /// </summary>
        public GetCdsRepresentationLookupResponse GetCdsRepresentationLookups(GetCdsRepresentationLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsRepresentationLookups(request);
            }
        }

        /// <summary>
        /// Client settings come through the lookup service in the same way. The response is handed
        /// back as received, and this class does not apply any of it to its own behaviour.
        /// </summary>
        public GetDistributedClientSettingLookupResponse GetDistributedClientSettingLookups(GetDistributedClientSettingLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDistributedClientSettingLookups(request);
            }
        }

        public GetCdsDeclarationTemplateLookupResponse GetCdsDeclarationTemplateLookups(GetCdsDeclarationTemplateLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsDeclarationTemplateLookups(request);
            }
        }

        /// <summary>
        /// Here the method name itself ends in the singular "Lookup", matching its types and the
        /// channel operation. A caller looking for a plural "Lookups" member will not find one for
        /// this query.
        /// </summary>
        public GetCdsSupervisingAndPresentationOfficeLookupResponse GetCdsSupervisingAndPresentationOfficeLookup(GetCdsSupervisingAndPresentationOfficeLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsSupervisingAndPresentationOfficeLookup(request);
            }
        }

        /// <summary>
        /// Same forwarding pattern. This group has its own request and response types and does not
        /// reuse GetCountryGroupLookups.
        /// </summary>
        public GetHeliosCountryGroupLookupsResponse GetHeliosCountryGroupLookups(GetHeliosCountryGroupLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetHeliosCountryGroupLookups(request);
            }
        }

        public GetCdsDeclarationItemFavouriteLookupsResponse GetCdsDeclarationItemFavouriteLookups(GetCdsDeclarationItemFavouriteLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsDeclarationItemFavouriteLookups(request);
            }
        }

        public GetCustomsOfficeLookupsResponse GetCustomsOfficeLookups(GetCustomsOfficeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCustomsOfficeLookups(request);
            }
        }

        /// <summary>
        /// CTC lookups start here. Several of them, such as the customs office, guarantee type and
        /// previous document type lookups, use separate operations from the similarly named
        /// general, NCTS and CDS lookups.
        /// </summary>
        public GetCtcDeclarationTypeLookupsResponse GetCtcDeclarationTypeLookups(GetCtcDeclarationTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcDeclarationTypeLookups(request);
            }
        }

        public GetCtcDeclarationTypeItemLookupsResponse GetCtcDeclarationTypeItemLookups(GetCtcDeclarationTypeItemLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcDeclarationTypeItemLookups(request);
            }
        }

        public GetMeansOfTransportTypeLookupsResponse GetMeansOfTransportTypeLookups(GetMeansOfTransportTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetMeansOfTransportTypeLookups(request);
            }
        }

        public GetCtcDeclarationTypeSecurityLookupsResponse GetCtcDeclarationTypeSecurityLookups(GetCtcDeclarationTypeSecurityLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcDeclarationTypeSecurityLookups(request);
            }
        }

        public GetCtcSpecificCircumstanceIndicatorCodeLookupsResponse GetCtcSpecificCircumstanceIndicatorCodeLookups(GetCtcSpecificCircumstanceIndicatorCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcSpecificCircumstanceIndicatorCodeLookups(request);
            }
        }

        public GetCtcCustomsOfficeTransitExitLookupsResponse GetCtcCustomsOfficeTransitExitLookups(GetCtcCustomsOfficeTransitExitLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcCustomsOfficeTransitExitLookups(request);
            }
        }

        public GetCtcCustomsOfficeTransitLookupsResponse GetCtcCustomsOfficeTransitLookups(GetCtcCustomsOfficeTransitLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcCustomsOfficeTransitLookups(request);
            }
        }

        /// <summary>
        /// A separate operation from GetNctsGuaranteeTypeLookups and GetCdsGuaranteeTypeLookups,
        /// each with its own types, so their results are not interchangeable.
        /// </summary>
        public GetCtcGuaranteeTypeLookupsResponse GetCtcGuaranteeTypeLookups(GetCtcGuaranteeTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcGuaranteeTypeLookups(request);
            }
        }

        public GetCtcAuthorisationTypeDepartureLookupsResponse GetCtcAuthorisationTypeDepartureLookups(GetCtcAuthorisationTypeDepartureLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcAuthorisationTypeDepartureLookups(request);
            }
        }

        public GetHeliosCurrencyCodeLookupsResponse GetHeliosCurrencyCodeLookups(GetHeliosCurrencyCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetHeliosCurrencyCodeLookups(request);
            }
        }

        public GetOfficeOfDestinationLookupsResponse GetOfficeOfDestinationLookups(GetOfficeOfDestinationLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetOfficeOfDestinationLookups(request);
            }
        }

        public GetDispatchCountryLookupsResponse GetDispatchCountryLookups(GetDispatchCountryLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDispatchCountryLookups(request);
            }
        }

        public GetDestinationCountryLookupsResponse GetDestinationCountryLookups(GetDestinationCountryLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetDestinationCountryLookups(request);
            }
        }

        public GetKindOfPackagesLookupsResponse GetKindOfPackagesLookups(GetKindOfPackagesLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetKindOfPackagesLookups(request);
            }
        }

        public GetCtcTransportModeCodeLookupsResponse GetCtcTransportModeCodeLookups(GetCtcTransportModeCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcTransportModeCodeLookups(request);
            }
        }

        public GetCtcTransportChargesMethodOfPaymentLookupsResponse GetCtcTransportChargesMethodOfPaymentLookups(GetCtcTransportChargesMethodOfPaymentLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcTransportChargesMethodOfPaymentLookups(request);
            }
        }

        public GetIcsUnLocodeLookupsResponse GetIcsUnLocodeLookups(GetIcsUnLocodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsUnLocodeLookups(request);
            }
        }

        public GetCtcOfficeOfDepartureLookupsResponse GetCtcOfficeOfDepartureLookups(GetCtcOfficeOfDepartureLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcOfficeOfDepartureLookups(request);
            }
        }

        public GetCtcQualifierOfTheIdentificationLookupsResponse GetCtcQualifierOfTheIdentificationLookups(GetCtcQualifierOfTheIdentificationLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcQualifierOfTheIdentificationLookups(request);
            }
        }

        public GetCtcRepresentativeStatusCodeLookupsResponse GetCtcRepresentativeStatusCodeLookups(GetCtcRepresentativeStatusCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcRepresentativeStatusCodeLookups(request);
            }
        }

        public GetCtcTypeOfLocationLookupsResponse GetCtcTypeOfLocationLookups(GetCtcTypeOfLocationLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcTypeOfLocationLookups(request);
            }
        }

        public GetCtcDataElementConditionLookupsResponse GetCtcDataElementConditionLookups(GetCtcDataElementConditionLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcDataElementConditionLookups(request);
            }
        }

        /// <summary>
        /// The public name ends in "Lookups" but it calls the contract operation
        /// GetCtcValidationRules, and its request and response types carry no "Lookups" either. The
        /// interface and the contract must each keep their own name.
        /// </summary>
        public GetCtcValidationRulesResponse GetCtcValidationRulesLookups(GetCtcValidationRulesRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                // The channel operation is named without the "Lookups" suffix the public method
                // carries.
                return proxy.Channel.GetCtcValidationRules(request);
            }
        }

        public GetCtcStatusLookupsResponse GetCtcStatusLookups(GetCtcStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcStatusLookups(request);
            }
        }

        public GetCtcNotificationTypeLookupsResponse GetCtcNotificationTypeLookups(GetCtcNotificationTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcNotificationTypeLookups(request);
            }
        }

        public GetCtcPreviousDocumentTypeLookupsResponse GetCtcPreviousDocumentTypeLookups(GetCtcPreviousDocumentTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcPreviousDocumentTypeLookups(request);
            }
        }

        /// <summary>
        /// Uses the singular "Lookup" on its types with a plural method and channel name, like the
        /// other measurement-unit and transport-means lookups around it.
        /// </summary>
        public GetCtcPreviousDocumentMeasurementUnitLookupResponse GetCtcPreviousDocumentMeasurementUnitLookups(GetCtcPreviousDocumentMeasurementUnitLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcPreviousDocumentMeasurementUnitLookups(request);
            }
        }

        public GetCtcTransportMeansTypeLookupResponse GetCtcTransportMeansTypeLookups(GetCtcTransportMeansTypeLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcTransportMeansTypeLookups(request);
            }
        }

        public GetCtcCountryCodeLookupsResponse GetCtcCountryCodeLookups(GetCtcCountryCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcCountryCodeLookups(request);
            }
        }

        public GetCtcSupplyChainActorRoleLookupsResponse GetCtcSupplyChainActorRoleLookups(GetCtcSupplyChainActorRoleLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcSupplyChainActorRoleLookups(request);
            }
        }

        public GetCtcSupportingDocumentTypeLookupsResponse GetCtcSupportingDocumentTypeLookups(GetCtcSupportingDocumentTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcSupportingDocumentTypeLookups(request);
            }
        }

        public GetCtcAdditionalInformationCodeLookupsResponse GetCtcAdditionalInformationCodeLookups(GetCtcAdditionalInformationCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcAdditionalInformationCodeLookups(request);
            }
        }

        public GetCtcAdditionalReferenceTypeLookupResponse GetCtcAdditionalReferenceTypeLookups(GetCtcAdditionalReferenceTypeLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcAdditionalReferenceTypeLookups(request);
            }
        }

        public GetCtcTransportDocumentTypeLookupsResponse GetCtcTransportDocumentTypeLookups(GetCtcTransportDocumentTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcTransportDocumentTypeLookups(request);
            }
        }

        public GetCtcUnDangerousGoodsCodeLookupsResponse GetCtcUnDangerousGoodsCodeLookups(GetCtcUnDangerousGoodsCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcUnDangerousGoodsCodeLookups(request);
            }
        }

        /// <summary>
        /// A CDS query placed among the CTC ones. Position in the class has no effect, because each
        /// method stands alone and does not depend on the others being called first.
        /// </summary>
        public GetCdsDeclarationDataElementNameLookupResponse GetCdsDeclarationDataElementNameLookups(GetCdsDeclarationDataElementNameLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCdsDeclarationDataElementNameLookups(request);
            }
        }

        public GetCtcAuthorisationTypeDestinationLookupsResponse GetCtcAuthorisationTypeDestinationLookups(GetCtcAuthorisationTypeDestinationLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcAuthorisationTypeDestinationLookups(request);
            }
        }

        /// <summary>
        /// Safety and security lookups start here. They use the same proxy-per-call forwarding as
        /// the rest of the class, and each has its own request and response types.
        /// </summary>
        public GetSafetyAndSecurityDeclarationStatusLookupsResponse GetSafetyAndSecurityDeclarationStatusLookups(GetSafetyAndSecurityDeclarationStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetSafetyAndSecurityDeclarationStatusLookups(request);
            }
        }

        public GetSafetyAndSecuritySpecificCircumstanceTypeLookupsResponse GetSafetyAndSecuritySpecificCircumstanceTypeLookups(GetSafetyAndSecuritySpecificCircumstanceTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetSafetyAndSecuritySpecificCircumstanceTypeLookups(request);
            }
        }

        public GetSafetyAndSecurityTransportModeLookupsResponse GetSafetyAndSecurityTransportModeLookups(GetSafetyAndSecurityTransportModeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetSafetyAndSecurityTransportModeLookups(request);
            }
        }

        public GetSafetyAndSecurityDeclarationValidationRuleLookupsResponse GetSafetyAndSecurityDeclarationValidationRuleLookups(GetSafetyAndSecurityDeclarationValidationRuleLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetSafetyAndSecurityDeclarationValidationRuleLookups(request);
            }
        }

        /// <summary>
        /// The parameter is named lookupsRequest instead of request, here and in the next two
        /// methods. Parameter names do not affect how the call binds, so behaviour is the same as
        /// for every other lookup.
        /// </summary>
        public GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsResponse GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups(GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsRequest lookupsRequest)
        {
            using (var proxy = GetDisposableProxy())
            {
                // The argument is passed to the channel unchanged, just as the other methods pass
                // request.
                return proxy.Channel.GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups(lookupsRequest);
            }
        }

        public GetSafetyAndSecurityDocumentCertificateLookupsResponse GetSafetyAndSecurityDocumentCertificateLookups(GetSafetyAndSecurityDocumentCertificateLookupsRequest lookupsRequest)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetSafetyAndSecurityDocumentCertificateLookups(lookupsRequest);
            }
        }

        public GetSafetyAndSecuritySpecialMentionsLookupsResponse GetSafetyAndSecuritySpecialMentionsLookups(GetSafetyAndSecuritySpecialMentionsLookupsRequest lookupsRequest)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetSafetyAndSecuritySpecialMentionsLookups(lookupsRequest);
            }
        }

        /// <summary>
        /// A CTC lookup placed after the safety and security group. It follows the same per-call
        /// proxy pattern and does not depend on anything set up by the methods around it.
        /// </summary>
        public GetCtcPreviousDocumentExportTypeLookupsResponse GetCtcPreviousDocumentExportTypeLookups(GetCtcPreviousDocumentExportTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCtcPreviousDocumentExportTypeLookups(request);
            }
        }

        /// <summary>
        /// ICS lookups start here. Their transport mode, document type and packaging members use
        /// different operations from the CTC and general lookups with similar names, so results
        /// from one family do not answer another.
        /// </summary>
        public GetIcsDeclarationStatusLookupsResponse GetIcsDeclarationStatusLookups(GetIcsDeclarationStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsDeclarationStatusLookups(request);
            }
        }

        public GetIcsRepresentativeStatusCodeLookupsResponse GetIcsRepresentativeStatusCodeLookups(GetIcsRepresentativeStatusCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsRepresentativeStatusCodeLookups(request);
            }
        }

        public GetIcsTransportModeLookupsResponse GetIcsTransportModeLookups(GetIcsTransportModeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsTransportModeLookups(request);
            }
        }

        public GetIcsTypeOfIdentificationOfMeansOfTransportLookupsResponse GetIcsTypeOfIdentificationOfMeansOfTransportLookups(GetIcsTypeOfIdentificationOfMeansOfTransportLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsTypeOfIdentificationOfMeansOfTransportLookups(request);
            }
        }

        public GetIcsTypeOfMeansOfTransportLookupsResponse GetIcsTypeOfMeansOfTransportLookups(GetIcsTypeOfMeansOfTransportLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsTypeOfMeansOfTransportLookups(request);
            }
        }

        public GetIcsTransportDocumentTypeLookupsResponse GetIcsTransportDocumentTypeLookups(GetIcsTransportDocumentTypeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsTransportDocumentTypeLookups(request);
            }
        }

        public GetIcsTransportChargesMethodOfPaymentLookupsResponse GetIcsTransportChargesMethodOfPaymentLookups(GetIcsTransportChargesMethodOfPaymentLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsTransportChargesMethodOfPaymentLookups(request);
            }
        }

        public GetIcsSpecificCircumstanceIndicatorLookupsResponse GetIcsSpecificCircumstanceIndicatorLookups(GetIcsSpecificCircumstanceIndicatorLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsSpecificCircumstanceIndicatorLookups(request);
            }
        }

        public GetIcsCustomsOfficeOfFirstEntryLookupsResponse GetIcsCustomsOfficeOfFirstEntryLookups(GetIcsCustomsOfficeOfFirstEntryLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsCustomsOfficeOfFirstEntryLookups(request);
            }
        }

        public GetIcsDocumentTypeCommonLookupsResponse GetIcsDocumentTypeCommonLookups(GetIcsDocumentTypeCommonLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsDocumentTypeCommonLookups(request);
            }
        }

        public GetIcsKindOfPackagesLookupsResponse GetIcsKindOfPackagesLookups(GetIcsKindOfPackagesLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsKindOfPackagesLookups(request);
            }
        }

        public GetIcsUnDangerousGoodsCodeLookupsResponse GetIcsUnDangerousGoodsCodeLookups(GetIcsUnDangerousGoodsCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsUnDangerousGoodsCodeLookups(request);
            }
        }

        public GetIcsAdditionalSupplyChainActorRoleCodeLookupsResponse GetIcsAdditionalSupplyChainActorRoleCodeLookups(GetIcsAdditionalSupplyChainActorRoleCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsAdditionalSupplyChainActorRoleCodeLookups(request);
            }
        }

        public GetIcsAdditionalInformationCodeLookupsResponse GetIcsAdditionalInformationCodeLookups(GetIcsAdditionalInformationCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsAdditionalInformationCodeLookups(request);
            }
        }

        /// <summary>
        /// Returns validation rules for the ICS family through the same per-call proxy. Unlike the
        /// CDS and CTC validation rule members, this one has "Lookups" in both its own name and the
        /// channel operation's name.
        /// </summary>
        public GetIcsDeclarationValidationRuleLookupsResponse GetIcsDeclarationValidationRuleLookups(GetIcsDeclarationValidationRuleLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsDeclarationValidationRuleLookups(request);
            }
        }

        public GetIcsAdditionalInformationCodeSubsetLookupsResponse GetIcsAdditionalInformationCodeSubsetLookups(GetIcsAdditionalInformationCodeSubsetLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsAdditionalInformationCodeSubsetLookups(request);
            }
        }

        public GetIcsContainerSizeAndTypeIdentificationLookupsResponse GetIcsContainerSizeAndTypeIdentificationLookups(GetIcsContainerSizeAndTypeIdentificationLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsContainerSizeAndTypeIdentificationLookups(request);
            }
        }

        public GetIcsContainerSupplierTypeCodeLookupsResponse GetIcsContainerSupplierTypeCodeLookups(GetIcsContainerSupplierTypeCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsContainerSupplierTypeCodeLookups(request);
            }
        }

        public GetIcsContainerPackedStatusLookupsResponse GetIcsContainerPackedStatusLookups(GetIcsContainerPackedStatusLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsContainerPackedStatusLookups(request);
            }
        }

        /// <summary>
        /// Uses singular "Lookup" request and response types with a plural method and channel name,
        /// like GetCdsDeclarationTemplateLookups.
        /// </summary>
        public GetIcsDeclarationTemplateLookupResponse GetIcsDeclarationTemplateLookups(GetIcsDeclarationTemplateLookupRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetIcsDeclarationTemplateLookups(request);
            }
        }

        /// <summary>
        /// The last lookup in the class follows the same shape. Any new lookup appended after it
        /// needs the same using-proxy-return structure so that its proxy is disposed on every exit
        /// path.
        /// </summary>
        public GetInventoryLinkedExportQuasalixErrorCodeLookupsResponse GetInventoryLinkedExportQuasalixErrorCodeLookups(GetInventoryLinkedExportQuasalixErrorCodeLookupsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetInventoryLinkedExportQuasalixErrorCodeLookups(request);
            }
        }
    }
}
