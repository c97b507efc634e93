/*
 * Implements the lookup service contract so that each operation hands its request to an
 * interception aspect instead of doing the work itself. Every operation wraps its single request
 * in an interception-arguments object. It tags that object with a declaration identifier, plus a
 * reflected method and typed binding read from static members of LookupProxyCache and the binding
 * classes. It then calls OnInvoke on an aspect instance that LookupProxyCache also holds. The
 * aspect decides whether the binding runs the actual operation, and the method returns whatever
 * the aspect leaves as the typed return value. With PerCall, WCF builds a new proxy per request,
 * and none of these methods reads or writes instance state.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	using global::PostSharp.Aspects;
	using global::System;
	using global::System.ServiceModel;
	using global::PostSharp.Reflection;
	using global::PostSharp.Aspects.Internals;
	using global::PostSharp.ImplementationDetails;
	using global::CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
	using global::CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;

	#pragma warning disable 1591

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	public partial class LookupServiceProxy : ILookupService
	{
		/// <summary>
		/// Every operation below follows this same sequence, with its own identifier, method,
		/// binding and aspect member. The two attribute values pair this entry point with its
		/// target and binding methods for the debugger.
		/// </summary>
		[DebuggerTargetMethod(100667241), DebuggerBindingMethod(100667441)]
		public GetCountryLookupsResponse GetCountryLookups(GetCountryLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetCountryLookupsResponse> args;
			// The request becomes Arg0 of a one-argument container and this proxy is passed as the
			// instance. The aspect and binding therefore see exactly the object the caller sent,
			// null included, and nothing here validates it.
			args = new MethodInterceptionArgsImpl<GetCountryLookupsResponse>(this, new Arguments<GetCountryLookupsRequest> {Arg0 = request});
			// Identifiers in this class go up by one from each operation to the next, so every
			// operation is told apart by its own value.
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095680L);
			// Method and TypedBinding must be assigned before OnInvoke, because the aspect reads
			// them. Method describes the intercepted operation, and the binding singleton is what
			// proceeding uses to reach the underlying implementation.
			args.Method = LookupProxyCache.CountryLookupsMethod;
			args.TypedBinding = CountryLookupsBinding.singleton;
			// Nothing here catches exceptions, so a failure in the aspect or in the operation it
			// runs reaches the WCF caller unchanged.
			LookupProxyCache.ProxyAspect734.OnInvoke(args);
			// If the aspect returns without proceeding or setting a value, this holds the response
			// type's default, which is null for a class.
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Same sequence as GetCountryLookups, using the second identifier and aspect member 735.
		/// </summary>
		[DebuggerTargetMethod(100667242), DebuggerBindingMethod(100667444)]
		public GetCountryGroupLookupsResponse GetCountryGroupLookups(GetCountryGroupLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetCountryGroupLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetCountryGroupLookupsResponse>(this, new Arguments<GetCountryGroupLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095681L);
			args.Method = LookupProxyCache.CountryGroupLookupsMethod;
			// Each operation has its own binding singleton. Pointing two operations at one binding
			// would make one run the other's implementation.
			args.TypedBinding = CountryGroupLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect735.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Same sequence for CPC code lookups, with aspect member 736.
		/// </summary>
		[DebuggerTargetMethod(100667243), DebuggerBindingMethod(100667447)]
		public GetCpcCodeLookupsResponse GetCpcCodeLookups(GetCpcCodeLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetCpcCodeLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetCpcCodeLookupsResponse>(this, new Arguments<GetCpcCodeLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095682L);
			args.Method = LookupProxyCache.CpcCodeLookupsMethod;
			args.TypedBinding = CpcCodeLookupsBinding.singleton;
			// This call decides the whole outcome of the operation; the lines before it only
			// prepare what the aspect reads.
			LookupProxyCache.ProxyAspect736.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Currency lookups follow the same path, with the fourth identifier.
		/// </summary>
		[DebuggerTargetMethod(100667244), DebuggerBindingMethod(100667450)]
		public GetCurrencyLookupsResponse GetCurrencyLookups(GetCurrencyLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetCurrencyLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetCurrencyLookupsResponse>(this, new Arguments<GetCurrencyLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095683L);
			args.Method = LookupProxyCache.CurrencyLookupsMethod;
			args.TypedBinding = CurrencyLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect737.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Document code lookups follow the same path, with aspect member 738.
		/// </summary>
		[DebuggerTargetMethod(100667245), DebuggerBindingMethod(100667453)]
		public GetDocumentCodeLookupsResponse GetDocumentCodeLookups(GetDocumentCodeLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetDocumentCodeLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetDocumentCodeLookupsResponse>(this, new Arguments<GetDocumentCodeLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095684L);
			args.Method = LookupProxyCache.DocumentCodeLookupsMethod;
			args.TypedBinding = DocumentCodeLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect738.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Document status lookups follow the same path, with aspect member 739.
		/// </summary>
		[DebuggerTargetMethod(100667246), DebuggerBindingMethod(100667456)]
		public GetDocumentStatusLookupsResponse GetDocumentStatusLookups(GetDocumentStatusLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetDocumentStatusLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetDocumentStatusLookupsResponse>(this, new Arguments<GetDocumentStatusLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095685L);
			args.Method = LookupProxyCache.DocumentStatusLookupsMethod;
			args.TypedBinding = DocumentStatusLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect739.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Duty rate lookups follow the same path, with aspect member 740.
		/// </summary>
		[DebuggerTargetMethod(100667247), DebuggerBindingMethod(100667459)]
		public GetDutyRateLookupsResponse GetDutyRateLookups(GetDutyRateLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetDutyRateLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetDutyRateLookupsResponse>(this, new Arguments<GetDutyRateLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095686L);
			args.Method = LookupProxyCache.DutyRateLookupsMethod;
			args.TypedBinding = DutyRateLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect740.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Duty type lookups follow the same path, with aspect member 741.
		/// </summary>
		[DebuggerTargetMethod(100667248), DebuggerBindingMethod(100667462)]
		public GetDutyTypeLookupsResponse GetDutyTypeLookups(GetDutyTypeLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetDutyTypeLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetDutyTypeLookupsResponse>(this, new Arguments<GetDutyTypeLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095687L);
			args.Method = LookupProxyCache.DutyTypeLookupsMethod;
			args.TypedBinding = DutyTypeLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect741.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Package kind lookups follow the same path, with aspect member 742.
		/// </summary>
		[DebuggerTargetMethod(100667249), DebuggerBindingMethod(100667465)]
		public GetPackageKindLookupsResponse GetPackageKindLookups(GetPackageKindLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetPackageKindLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetPackageKindLookupsResponse>(this, new Arguments<GetPackageKindLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095688L);
			args.Method = LookupProxyCache.PackageKindLookupsMethod;
			// From here on, the binding class names start with Get, unlike the ones above. The
			// names are used as they stand and must match the declared binding classes.
			args.TypedBinding = GetPackageKindLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect742.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Preference code lookups follow the same path, with aspect member 743.
		/// </summary>
		[DebuggerTargetMethod(100667250), DebuggerBindingMethod(100667468)]
		public GetPreferenceCodeLookupsResponse GetPreferenceCodeLookups(GetPreferenceCodeLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetPreferenceCodeLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetPreferenceCodeLookupsResponse>(this, new Arguments<GetPreferenceCodeLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095689L);
			args.Method = LookupProxyCache.PreferenceCodeLookupsMethod;
			args.TypedBinding = GetPreferenceCodeLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect743.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Valuation adjustment code lookups follow the same path, with aspect member 744.
		/// </summary>
		[DebuggerTargetMethod(100667251), DebuggerBindingMethod(100667471)]
		public GetValuationAdjustmentCodeLookupsResponse GetValuationAdjustmentCodeLookups(GetValuationAdjustmentCodeLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetValuationAdjustmentCodeLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetValuationAdjustmentCodeLookupsResponse>(this, new Arguments<GetValuationAdjustmentCodeLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095690L);
			args.Method = LookupProxyCache.ValuationAdjustmentCodeLookupsMethod;
			args.TypedBinding = GetValuationAdjustmentCodeLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect744.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Valuation method lookups follow the same path, with aspect member 745.
		/// </summary>
		[DebuggerTargetMethod(100667252), DebuggerBindingMethod(100667474)]
		public GetValuationMethodLookupsResponse GetValuationMethodLookups(GetValuationMethodLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetValuationMethodLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetValuationMethodLookupsResponse>(this, new Arguments<GetValuationMethodLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095691L);
			args.Method = LookupProxyCache.ValuationMethodLookupsMethod;
			args.TypedBinding = GetValuationMethodLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect745.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// VAT rate lookups follow the same path, with aspect member 746.
		/// </summary>
		[DebuggerTargetMethod(100667253), DebuggerBindingMethod(100667477)]
		public GetVatRateLookupsResponse GetVatRateLookups(GetVatRateLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetVatRateLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetVatRateLookupsResponse>(this, new Arguments<GetVatRateLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095692L);
			args.Method = LookupProxyCache.VatRateLookupsMethod;
			args.TypedBinding = GetVatRateLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect746.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Incoterm lookups follow the same path, with aspect member 747.
		/// </summary>
		[DebuggerTargetMethod(100667254), DebuggerBindingMethod(100667480)]
		public GetIncoTermLookupsResponse GetIncoTermLookups(GetIncoTermLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetIncoTermLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetIncoTermLookupsResponse>(this, new Arguments<GetIncoTermLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095693L);
			args.Method = LookupProxyCache.IncoTermLookupsMethod;
			args.TypedBinding = GetIncoTermLookupsBinding.singleton;
			LookupProxyCache.ProxyAspect747.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Badge lookups are the last operation. They take the highest identifier and aspect member
		/// 748, and their binding name again has no Get prefix.
		/// </summary>
		[DebuggerTargetMethod(100667255), DebuggerBindingMethod(100667483)]
		public GetBadgeLookupsResponse GetBadgeLookups(GetBadgeLookupsRequest request)
		{
			MethodInterceptionArgsImpl<GetBadgeLookupsResponse> args;
			args = new MethodInterceptionArgsImpl<GetBadgeLookupsResponse>(this, new Arguments<GetBadgeLookupsRequest> {Arg0 = request});
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095694L);
			args.Method = LookupProxyCache.BadgeLookupsMethod;
			args.TypedBinding = BadgeLookupsBinding.singleton;
			// Like every operation here, the result is whatever this aspect leaves in
			// TypedReturnValue.
			LookupProxyCache.ProxyAspect748.OnInvoke(args);
			return args.TypedReturnValue;
		}
	}

	#pragma warning restore 1591
}
