using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using PostSharp.Aspects.Internals;
using PostSharp.ImplementationDetails;
using PostSharp.Reflection;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    /// <summary>
    /// Service Behavior Attribute of InstanceContextMode with PerCall
    /// </summary>
    public partial class LookupServiceProxy : ILookupService
    {
        /// <summary>
        /// Get CdsValuationMethod Lookups
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCdsValuationMethodLookupsResponse </returns>
        public GetCdsValuationMethodLookupsResponse GetCdsValuationMethodLookups(GetCdsValuationMethodLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCdsValuationMethodLookupsResponse>(this, new Arguments<GetCdsValuationMethodLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095800),
                Method = LookupProxyCache.CdsValuationMethodLookupsMethod,
                TypedBinding = CdsValuationMethodLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect854.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get CdsNatureOfTransaction Lookups
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCdsNatureOfTransactionLookupsResponse </returns>
        public GetCdsNatureOfTransactionLookupsResponse GetCdsNatureOfTransactionLookups(GetCdsNatureOfTransactionLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCdsNatureOfTransactionLookupsResponse>(this, new Arguments<GetCdsNatureOfTransactionLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095801),
                Method = LookupProxyCache.CdsNatureOfTransactionLookupsMethod,
                TypedBinding = CdsNatureOfTransactionLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect855.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Cds Representation Lookups
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCdsRepresentationLookupResponse</returns>
        public GetCdsRepresentationLookupResponse GetCdsRepresentationLookups(GetCdsRepresentationLookupRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCdsRepresentationLookupResponse>(this, new Arguments<GetCdsRepresentationLookupRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095802),
                Method = LookupProxyCache.CdsRepresentationLookupsMethod,
                TypedBinding = CdsRepresentationLookupBinding.singleton
            };
            LookupProxyCache.ProxyAspect856.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Distributed Client Setting Lookups
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetDistributedClientSettingLookupResponse </returns>
        public GetDistributedClientSettingLookupResponse GetDistributedClientSettingLookups(GetDistributedClientSettingLookupRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetDistributedClientSettingLookupResponse>(this, new Arguments<GetDistributedClientSettingLookupRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095803),
                Method = LookupProxyCache.DistributedClientSettingLookupsMethod,
                TypedBinding = DistributedClientSettingLookupBinding.singleton
            };
            LookupProxyCache.ProxyAspect857.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Nct Arrival Status Lookups
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetNctsArrivalStatusLookupResponse </returns>
        public GetNctsArrivalStatusLookupResponse GetNctsArrivalStatusLookups(GetNctsArrivalStatusLookupRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetNctsArrivalStatusLookupResponse>(this, new Arguments<GetNctsArrivalStatusLookupRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095804),
                Method = LookupProxyCache.NctsArrivalStatusLookupsMethod,
                TypedBinding = NctsArrivalStatusLookupBinding.singleton
            };
            LookupProxyCache.ProxyAspect858.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Cds Declaration Template Lookups
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCdsDeclarationTemplateLookupResponse </returns>
        public GetCdsDeclarationTemplateLookupResponse GetCdsDeclarationTemplateLookups(GetCdsDeclarationTemplateLookupRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCdsDeclarationTemplateLookupResponse>(this, new Arguments<GetCdsDeclarationTemplateLookupRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095805),
                Method = LookupProxyCache.CdsDeclarationTemplateLookupsMethod,
                TypedBinding = CdsDeclarationTemplateLookupBinding.singleton
            };
            LookupProxyCache.ProxyAspect859.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Cds Supervising And Presentation Office
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCdsSupervisingAndPresentationOfficeLookupResponse </returns>
        public GetCdsSupervisingAndPresentationOfficeLookupResponse GetCdsSupervisingAndPresentationOfficeLookup(GetCdsSupervisingAndPresentationOfficeLookupRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCdsSupervisingAndPresentationOfficeLookupResponse>(this, new Arguments<GetCdsSupervisingAndPresentationOfficeLookupRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095806),
                Method = LookupProxyCache.CdsSupervisingAndPresentationOfficeLookupMethod,
                TypedBinding = CdsSupervisingAndPresentationOfficeLookupBinding.singleton
            };
            LookupProxyCache.ProxyAspect860.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Helios Country Group Lookups
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetHeliosCountryGroupLookupsResponse </returns>
        public GetHeliosCountryGroupLookupsResponse GetHeliosCountryGroupLookups(GetHeliosCountryGroupLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetHeliosCountryGroupLookupsResponse>(this, new Arguments<GetHeliosCountryGroupLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095807),
                Method = LookupProxyCache.HeliosCountryGroupLookupsMethod,
                TypedBinding = HeliosCountryGroupLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect861.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Cds Declaration Item Favourite Lookups
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCdsDeclarationItemFavouriteLookupsResponse </returns>
        public GetCdsDeclarationItemFavouriteLookupsResponse GetCdsDeclarationItemFavouriteLookups(GetCdsDeclarationItemFavouriteLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCdsDeclarationItemFavouriteLookupsResponse>(this, new Arguments<GetCdsDeclarationItemFavouriteLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095808),
                Method = LookupProxyCache.CdsDeclarationItemFavouriteLookupsMethod,
                TypedBinding = CdsDeclarationItemFavouriteLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect862.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get CustomsOffice Lookups
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCustomsOfficeLookupsResponse </returns>
        public GetCustomsOfficeLookupsResponse GetCustomsOfficeLookups(GetCustomsOfficeLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCustomsOfficeLookupsResponse>(this, new Arguments<GetCustomsOfficeLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095809),
                Method = LookupProxyCache.CustomsOfficeLookupsMethod,
                TypedBinding = CustomsOfficeLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect863.OnInvoke(args);
            return args.TypedReturnValue;
        }
        /// <summary>
        /// Get Ctc Declaration Type Lookup
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCtcDeclarationTypeLookupsResponse </returns>
        public GetCtcDeclarationTypeLookupsResponse GetCtcDeclarationTypeLookups(GetCtcDeclarationTypeLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCtcDeclarationTypeLookupsResponse>(this, new Arguments<GetCtcDeclarationTypeLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095810),
                Method = LookupProxyCache.CtcDeclarationTypeLookupsMethod,
                TypedBinding = CtcDeclarationTypeLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect864.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Ctc Declaration Type Item Lookup
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCtcDeclarationTypeItemLookupsResponse </returns>
        public GetCtcDeclarationTypeItemLookupsResponse GetCtcDeclarationTypeItemLookups(GetCtcDeclarationTypeItemLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCtcDeclarationTypeItemLookupsResponse>(this, new Arguments<GetCtcDeclarationTypeItemLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095811),
                Method = LookupProxyCache.CtcDeclarationTypeItemLookupsMethod,
                TypedBinding = CtcDeclarationTypeItemLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect865.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Means Of Transport Type Lookup
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetMeansOfTransportTypeLookupsResponse </returns>
        public GetMeansOfTransportTypeLookupsResponse GetMeansOfTransportTypeLookups(GetMeansOfTransportTypeLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetMeansOfTransportTypeLookupsResponse>(this, new Arguments<GetMeansOfTransportTypeLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095812),
                Method = LookupProxyCache.MeansOfTransportTypeLookupsMethod,
                TypedBinding = MeansOfTransportTypeLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect866.OnInvoke(args);
            return args.TypedReturnValue;
        }
        
        /// <summary>
        /// Get Ctc Declaration Type Security Lookup
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCtcDeclarationTypeSecurityLookupsResponse </returns>
        public GetCtcDeclarationTypeSecurityLookupsResponse GetCtcDeclarationTypeSecurityLookups(GetCtcDeclarationTypeSecurityLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCtcDeclarationTypeSecurityLookupsResponse>(this, new Arguments<GetCtcDeclarationTypeSecurityLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095813),
                Method = LookupProxyCache.CtcDeclarationTypeSecurityLookupsMethod,
                TypedBinding = CtcDeclarationTypeSecurityLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect867.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Get Ctc Specific Circumstance Indicator Code Lookup
        /// </summary>
        /// <param name="request">request with Service Headers</param>
        /// <returns>returns response of type GetCtcSpecificCircumstanceIndicatorCodeLookupsResponse </returns>
        public GetCtcSpecificCircumstanceIndicatorCodeLookupsResponse GetCtcSpecificCircumstanceIndicatorCodeLookups(GetCtcSpecificCircumstanceIndicatorCodeLookupsRequest request)
        {
            var args = new MethodInterceptionArgsImpl<GetCtcSpecificCircumstanceIndicatorCodeLookupsResponse>(this, new Arguments<GetCtcSpecificCircumstanceIndicatorCodeLookupsRequest> { Arg0 = request })
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121121095814),
                Method = LookupProxyCache.CtcSpecificCircumstanceIndicatorCodeLookupsMethod,
                TypedBinding = CtcSpecificCircumstanceIndicatorCodeLookupsBinding.singleton
            };
            LookupProxyCache.ProxyAspect868.OnInvoke(args);
            return args.TypedReturnValue;
        }
    }
}
