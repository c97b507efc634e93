/*
 * Routes each CDS code-table lookup of the lookup service proxy through an interception aspect
 * instead of giving it a body of its own. Every method wraps its single request in an Arguments
 * object as Arg0 and builds a MethodInterceptionArgsImpl bound to this proxy instance. It sets a
 * DeclarationIdentifier, the Method entry and the binding singleton for that operation, then
 * passes the args to a matching ProxyAspect held in the static LookupProxyCache. The aspect
 * decides what happens to the call, and the method returns whatever response the aspect left in
 * TypedReturnValue. Identifiers run from 8093356121121095785 to 8093356121121095799, in step with
 * ProxyAspect839 to ProxyAspect853, one pair per method.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using PostSharp.Aspects;
using PostSharp.Aspects.Internals;
using PostSharp.ImplementationDetails;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class LookupServiceProxy : ILookupService
    {
        /// <summary>
        /// Pairs the delivery-term lookup with ProxyAspect839 and DeliveryTermLookupBinding. The
        /// binding name drops the Cds prefix, so bindings cannot be inferred from method names;
        /// each pairing has to be read from the method body.
        /// </summary>
        public GetCdsDeliveryTermLookupsResponse GetCdsDeliveryTermLookups(GetCdsDeliveryTermLookupsRequest request)
        {
            GetCdsDeliveryTermLookupsResponse result;

            // The request is carried as Arg0, so the aspect reaches it through the args object
            // rather than as a direct parameter. Passing this ties the args to the current proxy
            // instance.
            var interceptionArgs = new MethodInterceptionArgsImpl<GetCdsDeliveryTermLookupsResponse>(this, new Arguments<GetCdsDeliveryTermLookupsRequest> { Arg0 = request });
            // 8093356121121095785 starts a consecutive run: each later method in this file adds
            // one, in step with the aspect index. For example, 8093356121121095786 goes with
            // ProxyAspect840.
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095785L));
            interceptionArgs.Method = LookupProxyCache.CdsDeliveryTermLookupsMethod;
            // Method and TypedBinding must be assigned before OnInvoke, because OnInvoke receives
            // only this args object and has no other way to learn which operation is being called.
            interceptionArgs.TypedBinding = DeliveryTermLookupBinding.singleton;
            // OnInvoke returns void and finishes before the next line reads the result. Any
            // exception it raises reaches the caller unchanged, because this method has no try
            // block.
            LookupProxyCache.ProxyAspect839.OnInvoke(interceptionArgs);
            // The method adds no fallback of its own; whatever the aspect left in TypedReturnValue
            // is returned as is.
            result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Follows the same steps as the delivery-term method, pairing 8093356121121095786 with
        /// ProxyAspect840 and GuaranteeTypeLookupBinding.
        /// </summary>
        public GetCdsGuaranteeTypeLookupResponse GetCdsGuaranteeTypeLookups(GetCdsGuaranteeTypeLookupRequest request)
        {
            var interceptionArgs = new MethodInterceptionArgsImpl<GetCdsGuaranteeTypeLookupResponse>(this, new Arguments<GetCdsGuaranteeTypeLookupRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095786L));
            interceptionArgs.Method = LookupProxyCache.CdsGuaranteeTypeLookupsMethod;
            interceptionArgs.TypedBinding = GuaranteeTypeLookupBinding.singleton;
            LookupProxyCache.ProxyAspect840.OnInvoke(interceptionArgs);
            var result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Pairs 8093356121121095787 with ProxyAspect841 and DocumentStatusLookupBinding, again
        /// through the shared LookupProxyCache.
        /// </summary>
        public GetCdsDocumentStatusLookupsResponse GetCdsDocumentStatusLookups(GetCdsDocumentStatusLookupsRequest request)
        {
            var interceptionArgs = new MethodInterceptionArgsImpl<GetCdsDocumentStatusLookupsResponse>(this, new Arguments<GetCdsDocumentStatusLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095787L));
            interceptionArgs.Method = LookupProxyCache.CdsDocumentStatusLookupsMethod;
            interceptionArgs.TypedBinding = DocumentStatusLookupBinding.singleton;
            LookupProxyCache.ProxyAspect841.OnInvoke(interceptionArgs);
            var result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Pairs 8093356121121095788 with ProxyAspect842 and DocumentCodeLookupBinding.
        /// </summary>
        public GetCdsDocumentCodeLookupsResponse GetCdsDocumentCodeLookups(GetCdsDocumentCodeLookupsRequest request)
        {
            var interceptionArgs = new MethodInterceptionArgsImpl<GetCdsDocumentCodeLookupsResponse>(this, new Arguments<GetCdsDocumentCodeLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095788L));
            interceptionArgs.Method = LookupProxyCache.CdsDocumentCodeLookupsMethod;
            interceptionArgs.TypedBinding = DocumentCodeLookupBinding.singleton;
            LookupProxyCache.ProxyAspect842.OnInvoke(interceptionArgs);
            var result = interceptionArgs.TypedReturnValue;
            return result;
        }

        public GetCdsAiStatementCodeLookupsResponse GetCdsAiStatementCodeLookups(GetCdsAiStatementCodeLookupsRequest request)
        {
            var interceptionArgs = new MethodInterceptionArgsImpl<GetCdsAiStatementCodeLookupsResponse>(this, new Arguments<GetCdsAiStatementCodeLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095789L));
            interceptionArgs.Method = LookupProxyCache.CdsAiStatementCodeLookupsMethod;
            // The binding here is AiStatementCodeLookupBinding2, a name carrying a suffix rather
            // than matching the method. Keep this exact type when editing instead of substituting
            // a similarly named binding.
            interceptionArgs.TypedBinding = AiStatementCodeLookupBinding2.singleton;
            LookupProxyCache.ProxyAspect843.OnInvoke(interceptionArgs);
            var result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Pairs 8093356121121095790 with ProxyAspect844 and PreferenceLookupBinding. Declaring
        /// result with an explicit type changes nothing in how the call runs.
        /// </summary>
        public GetCdsPreferenceLookupsResponse GetCdsPreferenceLookups(GetCdsPreferenceLookupsRequest request)
        {
            var interceptionArgs =
                new MethodInterceptionArgsImpl<GetCdsPreferenceLookupsResponse>(this, new Arguments<GetCdsPreferenceLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095790L));
            interceptionArgs.Method = LookupProxyCache.CdsPreferenceLookupsMethod;
            interceptionArgs.TypedBinding = PreferenceLookupBinding.singleton;
            LookupProxyCache.ProxyAspect844.OnInvoke(interceptionArgs);
            GetCdsPreferenceLookupsResponse result = interceptionArgs.TypedReturnValue;
            return result;
        }

        public GetCdsTaxTypeLookupsResponse GetCdsTaxTypeLookups(GetCdsTaxTypeLookupsRequest request)
        {
            var interceptionArgs = new MethodInterceptionArgsImpl<GetCdsTaxTypeLookupsResponse>(this, new Arguments<GetCdsTaxTypeLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095791L));
            interceptionArgs.Method = LookupProxyCache.CdsTaxTypeLookupsMethod;
            // This is also a suffixed binding, TaxTypeLookupBinding2, paired with identifier
            // 8093356121121095791 and ProxyAspect845.
            interceptionArgs.TypedBinding = TaxTypeLookupBinding2.singleton;
            LookupProxyCache.ProxyAspect845.OnInvoke(interceptionArgs);
            GetCdsTaxTypeLookupsResponse result = interceptionArgs.TypedReturnValue;
            return result;
        }

        public GetCdsMethodOfPaymentLookupsResponse GetCdsMethodOfPaymentLookups(GetCdsMethodOfPaymentLookupsRequest request)
        {
            var interceptionArgs =
                new MethodInterceptionArgsImpl<GetCdsMethodOfPaymentLookupsResponse>(this, new Arguments<GetCdsMethodOfPaymentLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095792L));
            interceptionArgs.Method = LookupProxyCache.CdsMethodOfPaymentLookupsMethod;
            // MethodOfPaymentLookupBinding2 is the third binding in this file with a 2 suffix. Its
            // pairing is identifier 8093356121121095792 with ProxyAspect846.
            interceptionArgs.TypedBinding = MethodOfPaymentLookupBinding2.singleton;
            LookupProxyCache.ProxyAspect846.OnInvoke(interceptionArgs);
            GetCdsMethodOfPaymentLookupsResponse result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Pairs 8093356121121095793 with ProxyAspect847 and SupplyChainActorRoleLookupBinding. The
        /// order of the steps is the same as in every other method in this file.
        /// </summary>
        public GetCdsSupplyChainActorRoleLookupsResponse GetCdsSupplyChainActorRoleLookups(GetCdsSupplyChainActorRoleLookupsRequest request)
        {
            GetCdsSupplyChainActorRoleLookupsResponse result;

            var interceptionArgs =
                new MethodInterceptionArgsImpl<GetCdsSupplyChainActorRoleLookupsResponse>(this, new Arguments<GetCdsSupplyChainActorRoleLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095793L));
            interceptionArgs.Method = LookupProxyCache.CdsSupplyChainActorRoleLookupsMethod;
            interceptionArgs.TypedBinding = SupplyChainActorRoleLookupBinding.singleton;
            LookupProxyCache.ProxyAspect847.OnInvoke(interceptionArgs);
            result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Pairs 8093356121121095794 with ProxyAspect848 and FiscalReferenceRoleLookupBinding.
        /// </summary>
        public GetCdsFiscalReferenceRoleLookupsResponse GetCdsFiscalReferenceRoleLookups(GetCdsFiscalReferenceRoleLookupsRequest request)
        {
            GetCdsFiscalReferenceRoleLookupsResponse result;
            var interceptionArgs =
                new MethodInterceptionArgsImpl<GetCdsFiscalReferenceRoleLookupsResponse>(this, new Arguments<GetCdsFiscalReferenceRoleLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095794L));
            interceptionArgs.Method = LookupProxyCache.CdsFiscalReferenceRoleLookupsMethod;
            interceptionArgs.TypedBinding = FiscalReferenceRoleLookupBinding.singleton;
            LookupProxyCache.ProxyAspect848.OnInvoke(interceptionArgs);
            result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// The request type is spelled GetCdsMeasurementUnitLookupsResquest. Since this class
        /// implements ILookupService, the parameter type has to match the contract's declared type
        /// exactly, or the implementation no longer compiles.
        /// </summary>
        public GetCdsMeasurementUnitLookupsResponse GetCdsMeasurementUnitLookups(GetCdsMeasurementUnitLookupsResquest resquest)
        {
            GetCdsMeasurementUnitLookupsResponse result;
            var interceptionArgs =
                new MethodInterceptionArgsImpl<GetCdsMeasurementUnitLookupsResponse>(this, new Arguments<GetCdsMeasurementUnitLookupsResquest> { Arg0 = resquest });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095795L));
            interceptionArgs.Method = LookupProxyCache.CdsMeasurementUnitLookupsMethod;
            interceptionArgs.TypedBinding = MeasurementUnitLookupBinding.singleton;
            LookupProxyCache.ProxyAspect849.OnInvoke(interceptionArgs);
            result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Pairs 8093356121121095796 with ProxyAspect850 and GoodsLocationLookupBinding.
        /// </summary>
        public GetCdsGoodsLocationLookupsResponse GetCdsGoodsLocationLookups(GetCdsGoodsLocationLookupsRequest request)
        {
            GetCdsGoodsLocationLookupsResponse result;
            var interceptionArgs =
                new MethodInterceptionArgsImpl<GetCdsGoodsLocationLookupsResponse>(this, new Arguments<GetCdsGoodsLocationLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095796L));
            interceptionArgs.Method = LookupProxyCache.CdsGoodsLocationLookupsMethod;
            interceptionArgs.TypedBinding = GoodsLocationLookupBinding.singleton;
            LookupProxyCache.ProxyAspect850.OnInvoke(interceptionArgs);
            result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Pairs 8093356121121095797 with ProxyAspect851 and AdditionDeductionLookupBinding.
        /// </summary>
        public GetCdsAdditionDeductionLookupsResponse GetCdsAdditionDeductionLookups(GetCdsAdditionDeductionLookupsRequest request)
        {
            var interceptionArgs =
                new MethodInterceptionArgsImpl<GetCdsAdditionDeductionLookupsResponse>(this, new Arguments<GetCdsAdditionDeductionLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095797L));
            interceptionArgs.Method = LookupProxyCache.CdsAdditionDeductionLookupsMethod;
            interceptionArgs.TypedBinding = AdditionDeductionLookupBinding.singleton;
            LookupProxyCache.ProxyAspect851.OnInvoke(interceptionArgs);
            GetCdsAdditionDeductionLookupsResponse result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Pairs 8093356121121095798 with ProxyAspect852 and CommodityAdditionalCodeLookupBinding.
        /// The signature is only wrapped across two lines; it takes a single parameter like the
        /// others.
        /// </summary>
        public GetCdsCommodityAdditionalCodeLookupsResponse GetCdsCommodityAdditionalCodeLookups(
            GetCdsCommodityAdditionalCodeLookupsRequest request)
        {
            GetCdsCommodityAdditionalCodeLookupsResponse result;

            var interceptionArgs =
                new MethodInterceptionArgsImpl<GetCdsCommodityAdditionalCodeLookupsResponse>(this, new Arguments<GetCdsCommodityAdditionalCodeLookupsRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095798L));
            interceptionArgs.Method = LookupProxyCache.CdsCommodityAdditionalCodeLookupsMethod;
            interceptionArgs.TypedBinding = CommodityAdditionalCodeLookupBinding.singleton;
            LookupProxyCache.ProxyAspect852.OnInvoke(interceptionArgs);
            result = interceptionArgs.TypedReturnValue;
            return result;
        }

        /// <summary>
        /// Last method of this run: 8093356121121095799 with ProxyAspect853. The run continues in
        /// GetCdsValuationMethodLookups with 8093356121121095800 and ProxyAspect854, so the
        /// identifier and aspect index in use here are already taken.
        /// </summary>
        public GetCdsDeclarationValidationRulesResponse GetCdsDeclarationValidationRules(GetCdsDeclarationValidationRulesRequest request)
        {
            GetCdsDeclarationValidationRulesResponse result;
            var interceptionArgs =
                new MethodInterceptionArgsImpl<GetCdsDeclarationValidationRulesResponse>(this, new Arguments<GetCdsDeclarationValidationRulesRequest> { Arg0 = request });
            interceptionArgs.DeclarationIdentifier =
                new PostSharp.Reflection.DeclarationIdentifier(unchecked((long)8093356121121095799L));
            interceptionArgs.Method = LookupProxyCache.CdsDeclarationValidationRulesMethod;
            interceptionArgs.TypedBinding = DeclarationValidationRulesBinding.singleton;
            // If this aspect index were shared with another method, both operations would pass
            // through the same aspect instance. Each method in the file uses a distinct index.
            LookupProxyCache.ProxyAspect853.OnInvoke(interceptionArgs);
            result = interceptionArgs.TypedReturnValue;
            return result;
        }
    }
}
