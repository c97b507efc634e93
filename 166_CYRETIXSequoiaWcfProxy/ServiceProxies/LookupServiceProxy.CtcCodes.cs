/*
 * Implements the CTC lookup operations of ILookupService for the proxy. None of them runs a body
 * of its own; each passes the call through a PostSharp method-interception aspect. Every method
 * packs its request into an Arguments holder and wraps it in a MethodInterceptionArgsImpl. That
 * wrapper also carries this proxy instance, a declaration identifier, a method handle taken from
 * LookupProxyCache and a binding singleton. The wrapper then goes to an aspect instance held in
 * LookupProxyCache. Whatever typed value sits in the wrapper once the aspect's OnInvoke returns is
 * what the caller gets back. The methods keep no state of their own; what they share lives in
 * LookupProxyCache and the binding singletons.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using PostSharp.Aspects.Internals;
using PostSharp.ImplementationDetails;
using PostSharp.Reflection;



namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    /// <summary>
    /// The class represent Lookup Service proxy,
    /// All the calls to the Lookup service will go through the proxy
    /// </summary>
    public partial class LookupServiceProxy : ILookupService
    {
        /// <summary>
        /// Gets the ctc data element condition lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcDataElementConditionLookupsResponse GetCtcDataElementConditionLookups(GetCtcDataElementConditionLookupsRequest request)
        {
            // The request is placed in Arg0 so the aspect can read or replace it before the call
            // proceeds. A null request is packed as it is, since nothing here checks it.
            var arguments = new Arguments<GetCtcDataElementConditionLookupsRequest> { Arg0 = request };
            // TypedBinding is what PostSharp invokes when the aspect proceeds, so the binding must
            // match this operation's request and response types. Passing this as the instance lets
            // the binding run the call against the current proxy.
            var args = new MethodInterceptionArgsImpl<GetCtcDataElementConditionLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095830L),
                Method = LookupProxyCache.CtcDataElementConditionLookupsMethod,
                TypedBinding = GetCtcDataElementConditionLookupsBinding.singleton
            };
            // OnInvoke runs synchronously, and control returns here only after the aspect
            // finishes. If the aspect or the binding throws, the exception leaves this method and
            // no response is returned.
            LookupProxyCache.ProxyAspect884.OnInvoke(args);
            // The result is read only after OnInvoke, so it is whatever the aspect or the binding
            // last stored. If neither assigned a value, the default of the response type is
            // returned.
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC validation rules.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcValidationRulesResponse GetCtcValidationRules(GetCtcValidationRulesRequest request)
        {
            var arguments = new Arguments<GetCtcValidationRulesRequest> { Arg0 = request };
            // The identifier value here is one higher than the one in
            // GetCtcDataElementConditionLookups, and the values rise by one per method down this
            // file. A copied method that keeps its identifier unchanged would give two operations
            // the same value.
            var args = new MethodInterceptionArgsImpl<GetCtcValidationRulesResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095831L),
                Method = LookupProxyCache.CtcValidationRulesMethod,
                TypedBinding = GetCtcValidationRulesBinding.singleton
            };
            // ProxyAspect885 is the aspect instance for this operation. The aspect numbers also
            // rise by one per method here, from 884 upward, so each operation reaches its own
            // instance.
            LookupProxyCache.ProxyAspect885.OnInvoke(args);
            return args.TypedReturnValue;
        }


        /// <summary>
        /// Gets the CTC status lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcStatusLookupsResponse GetCtcStatusLookups(GetCtcStatusLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcStatusLookupsRequest> { Arg0 = request };
            // Method gives the aspect the method handle it sees for this call, taken from
            // LookupProxyCache. The actual call still goes through the binding, so a mismatched
            // handle would make the aspect see one operation while another runs.
            var args = new MethodInterceptionArgsImpl<GetCtcStatusLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095832L),
                Method = LookupProxyCache.CtcStatusLookupsMethod,
                TypedBinding = GetCtcStatusLookupsBinding.singleton
            };
            // The aspect decides here whether and how the call proceeds; this method does not call
            // the binding itself.
            LookupProxyCache.ProxyAspect886.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC notification type lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcNotificationTypeLookupsResponse GetCtcNotificationTypeLookups(GetCtcNotificationTypeLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcNotificationTypeLookupsRequest> { Arg0 = request };
            // This follows the same pattern as the methods above. Only the request and response
            // types, the identifier, the method handle, the binding and the aspect instance
            // change, and all of them must be kept in step when editing.
            var args = new MethodInterceptionArgsImpl<GetCtcNotificationTypeLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095833L),
                Method = LookupProxyCache.CtcNotificationTypeLookupsMethod,
                TypedBinding = GetCtcNotificationTypeLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect887.OnInvoke(args);
            // This method neither inspects nor alters the response object it returns.
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC authorisation type destination lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcAuthorisationTypeDestinationLookupsResponse GetCtcAuthorisationTypeDestinationLookups(GetCtcAuthorisationTypeDestinationLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcAuthorisationTypeDestinationLookupsRequest> { Arg0 = request };
            // The binding type name here repeats the full operation name. A mistyped binding would
            // not compile only if its request and response types differed from this method's
            // types.
            var args = new MethodInterceptionArgsImpl<GetCtcAuthorisationTypeDestinationLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095834L),
                Method = LookupProxyCache.CtcAuthorisationTypeDestinationLookupsMethod,
                TypedBinding = GetCtcAuthorisationTypeDestinationLookupsBinding.singleton
            };
            // ProxyAspect888 pairs with the identifier ending in 834, four steps after the first
            // method's pair of 884 and 830.
            LookupProxyCache.ProxyAspect888.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC previous document type lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcPreviousDocumentTypeLookupsResponse GetCtcPreviousDocumentTypeLookups(GetCtcPreviousDocumentTypeLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcPreviousDocumentTypeLookupsRequest> { Arg0 = request };
            // Identifier 835 and aspect 889 continue the same one-step sequence used by the
            // methods above.
            var args = new MethodInterceptionArgsImpl<GetCtcPreviousDocumentTypeLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095835L),
                Method = LookupProxyCache.CtcPreviousDocumentTypeLookupsMethod,
                TypedBinding = GetCtcPreviousDocumentTypeLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect889.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC previous document measurement unit lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcPreviousDocumentMeasurementUnitLookupResponse GetCtcPreviousDocumentMeasurementUnitLookups(GetCtcPreviousDocumentMeasurementUnitLookupRequest request)
        {
            var arguments = new Arguments<GetCtcPreviousDocumentMeasurementUnitLookupRequest> { Arg0 = request };
            // The request, response and binding types here use the singular Lookup while the
            // method name is plural. The binding follows the types, not the method name.
            var args = new MethodInterceptionArgsImpl<GetCtcPreviousDocumentMeasurementUnitLookupResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095836L),
                Method = LookupProxyCache.CtcPreviousDocumentMeasurementUnitLookupsMethod,
                TypedBinding = GetCtcPreviousDocumentMeasurementUnitLookupBinding.singleton
            };
            // ProxyAspect890 handles the measurement unit operation; its number keeps the offset
            // of 54 between aspect and identifier suffix, here 890 and 836.
            LookupProxyCache.ProxyAspect890.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC Supporting Document Type lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcSupportingDocumentTypeLookupsResponse GetCtcSupportingDocumentTypeLookups(GetCtcSupportingDocumentTypeLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcSupportingDocumentTypeLookupsRequest> { Arg0 = request };
            // The supporting document type call is wrapped the same way, with identifier 837 and
            // its own binding singleton.
            var args = new MethodInterceptionArgsImpl<GetCtcSupportingDocumentTypeLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095837L),
                Method = LookupProxyCache.CtcSupportingDocumentTypeLookupsMethod,
                TypedBinding = GetCtcSupportingDocumentTypeLookupsBinding.singleton
            };
            // Exceptions raised inside this aspect call pass straight to the caller, since nothing
            // here catches them.
            LookupProxyCache.ProxyAspect891.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC Additional Information Code lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcAdditionalInformationCodeLookupsResponse GetCtcAdditionalInformationCodeLookups(GetCtcAdditionalInformationCodeLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcAdditionalInformationCodeLookupsRequest> { Arg0 = request };
            // The identifier ending in 838 and the additional information code binding travel
            // together in this wrapper.
            var args = new MethodInterceptionArgsImpl<GetCtcAdditionalInformationCodeLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095838L),
                Method = LookupProxyCache.CtcAdditionalInformationCodeLookupsMethod,
                TypedBinding = GetCtcAdditionalInformationCodeLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect892.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the ctc additional reference type lookups.
        /// </summary>
        /// <param name="lookupRequest">The lookup request.</param>
        /// <returns></returns>
        public GetCtcAdditionalReferenceTypeLookupResponse GetCtcAdditionalReferenceTypeLookups(GetCtcAdditionalReferenceTypeLookupRequest lookupRequest)
        {
            // The parameter is named lookupRequest rather than request, but it still goes into
            // Arg0, so the aspect sees it in the same position as in the other methods.
            var arguments = new Arguments<GetCtcAdditionalReferenceTypeLookupRequest> { Arg0 = lookupRequest };
            // The response, request and binding types here also use the singular Lookup form,
            // matching the measurement unit operation above.
            var args = new MethodInterceptionArgsImpl<GetCtcAdditionalReferenceTypeLookupResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095839L),
                Method = LookupProxyCache.CtcAdditionalReferenceTypeLookupsMethod,
                TypedBinding = GetCtcAdditionalReferenceTypeLookupBinding.singleton
            };
            LookupProxyCache.ProxyAspect893.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC transport document type lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcTransportDocumentTypeLookupsResponse GetCtcTransportDocumentTypeLookups(GetCtcTransportDocumentTypeLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcTransportDocumentTypeLookupsRequest> { Arg0 = request };
            // Identifier 840 and the transport document type binding go into this wrapper,
            // following the same pattern.
            var args = new MethodInterceptionArgsImpl<GetCtcTransportDocumentTypeLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095840L),
                Method = LookupProxyCache.CtcTransportDocumentTypeLookupsMethod,
                TypedBinding = GetCtcTransportDocumentTypeLookupsBinding.singleton
            };
            // ProxyAspect894 handles the transport document type lookup.
            LookupProxyCache.ProxyAspect894.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC supply chain actor role lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcSupplyChainActorRoleLookupsResponse GetCtcSupplyChainActorRoleLookups(GetCtcSupplyChainActorRoleLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcSupplyChainActorRoleLookupsRequest> { Arg0 = request };
            // The supply chain actor role call uses identifier 841 and its own binding singleton.
            var args = new MethodInterceptionArgsImpl<GetCtcSupplyChainActorRoleLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095841L),
                Method = LookupProxyCache.CtcSupplyChainActorRoleLookupsMethod,
                TypedBinding = GetCtcSupplyChainActorRoleLookupsBinding.singleton
            };
            // The returned response is whatever value ProxyAspect895 or its binding leaves in the
            // wrapper.
            LookupProxyCache.ProxyAspect895.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC country code lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcCountryCodeLookupsResponse GetCtcCountryCodeLookups(GetCtcCountryCodeLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcCountryCodeLookupsRequest> { Arg0 = request };
            // The country code lookup wraps its request with identifier 842.
            var args = new MethodInterceptionArgsImpl<GetCtcCountryCodeLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095842L),
                Method = LookupProxyCache.CtcCountryCodeLookupsMethod,
                TypedBinding = GetCtcCountryCodeLookupsBinding.singleton
            };
            // ProxyAspect896 is the aspect instance for the country code lookup.
            LookupProxyCache.ProxyAspect896.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC transport means type lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcTransportMeansTypeLookupResponse GetCtcTransportMeansTypeLookups(GetCtcTransportMeansTypeLookupRequest request)
        {
            var arguments = new Arguments<GetCtcTransportMeansTypeLookupRequest> { Arg0 = request };
            // The request, response and binding types use the singular Lookup form here, as in the
            // measurement unit and additional reference type operations.
            var args = new MethodInterceptionArgsImpl<GetCtcTransportMeansTypeLookupResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095843L),
                Method = LookupProxyCache.CtcTransportMeansTypeLookupsMethod,
                TypedBinding = GetCtcTransportMeansTypeLookupBinding.singleton
            };
            // ProxyAspect897 keeps the aspect numbering one ahead of the country code lookup.
            LookupProxyCache.ProxyAspect897.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Gets the CTC unDangerous goods code lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcUnDangerousGoodsCodeLookupsResponse GetCtcUnDangerousGoodsCodeLookups(GetCtcUnDangerousGoodsCodeLookupsRequest request)
        {
            var arguments = new Arguments<GetCtcUnDangerousGoodsCodeLookupsRequest> { Arg0 = request };
            // Identifier 844 is the highest value in this file, so a new operation added after
            // this one would continue from it.
            var args = new MethodInterceptionArgsImpl<GetCtcUnDangerousGoodsCodeLookupsResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095844L),
                Method = LookupProxyCache.CtcUnDangerousGoodsCodeLookupsMethod,
                TypedBinding = GetCtcUnDangerousGoodsCodeLookupsBinding.singleton
            };
            // ProxyAspect898 is the highest aspect number in this file; a new operation would need
            // its own instance rather than reusing this one.
            LookupProxyCache.ProxyAspect898.OnInvoke(args);
            return args.TypedReturnValue;
        }

    }
}
