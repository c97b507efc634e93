/*
 * Each lookup call on LookupServiceProxy is routed through a PostSharp method-interception aspect
 * instead of running a body of its own. Every method packs its single request into an Arguments
 * object and wraps it in a MethodInterceptionArgsImpl bound to this proxy. It then attaches three
 * things: a fixed declaration identifier, the cached method metadata from LookupProxyCache and a
 * singleton binding for that operation. It hands the whole bundle to its own aspect instance's
 * OnInvoke and returns whatever typed value the aspect leaves behind. The aspects, method metadata
 * and bindings all live in LookupProxyCache and the binding types, and are shared by every call on
 * every proxy instance.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using System.ServiceModel;
    using PostSharp.Aspects;
    using PostSharp.Aspects.Internals;
    using PostSharp.ImplementationDetails;
    using PostSharp.Reflection;
    using DataContracts = CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
    using ServiceContracts = CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
    public partial class LookupServiceProxy : ServiceContracts.ILookupService
    {
        /// <summary>
        /// Every method below follows this same sequence and differs only in its request and
        /// response types, identifier, method entry, binding and aspect field. When adding an
        /// operation, all of these must be changed together so that none of them points at another
        /// operation's entry.
        /// </summary>
        public DataContracts.GetTransferBatchStatusLookupsResponse GetTransferBatchStatusLookups(DataContracts.GetTransferBatchStatusLookupsRequest request)
        {
            // The request is the only argument and sits in Arg0. Any change the aspect makes to
            // the arguments is what the binding receives when the call proceeds.
            var arguments = new Arguments<DataContracts.GetTransferBatchStatusLookupsRequest> { Arg0 = request };
            // Passing this as the instance ties the interception to this proxy object. The
            // response type parameter fixes the type of TypedReturnValue read at the end.
            var args = new MethodInterceptionArgsImpl<DataContracts.GetTransferBatchStatusLookupsResponse>(this, arguments);
            // The identifiers in this file run consecutively from 8093356121121095770 here to
            // 8093356121121095784 in the last method, one per operation. Reusing one would give
            // two operations the same identity.
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095770L);
            // The method metadata comes from a static member of LookupProxyCache rather than being
            // looked up on each call, so every call to this operation shares one instance.
            args.Method = LookupProxyCache.TransferBatchStatusLookupsMethod;
            // The aspect reaches the actual implementation only through this binding when it
            // proceeds. If the wrong operation's binding were set here, it would run the wrong
            // operation.
            args.TypedBinding = GetTransferBatchStatusLookupsBinding.singleton;
            // DeclarationIdentifier, Method and TypedBinding must all be set before this call,
            // because the aspect reads them during OnInvoke. The aspect decides whether and how
            // the binding runs, and whether an exception propagates.
            LookupProxyCache.ProxyAspect824.OnInvoke(args);
            // The result is whatever TypedReturnValue holds once OnInvoke returns. If the aspect
            // never proceeds and never assigns a value, this is the default of the response type.
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Follows the same sequence with identifier ...771 and aspect field ProxyAspect825.
        /// </summary>
        public DataContracts.GetAccountingSystemLookupsResponse GetAccountingSystemLookups(DataContracts.GetAccountingSystemLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetAccountingSystemLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetAccountingSystemLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095771L);
            args.Method = LookupProxyCache.AccountingSystemLookupsMethod;
            args.TypedBinding = GetAccountingSystemLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect825.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// The request and response types here are singular (Lookup), while the method name is
        /// plural (Lookups). The binding type follows the singular form.
        /// </summary>
        public DataContracts.GetMovementGuaranteeStatusLookupResponse GetMovementGuaranteeStatusLookups(DataContracts.GetMovementGuaranteeStatusLookupRequest request)
        {
            var arguments = new Arguments<DataContracts.GetMovementGuaranteeStatusLookupRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetMovementGuaranteeStatusLookupResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095772L);
            args.Method = LookupProxyCache.MovementGuaranteeStatusLookupsMethod;
            args.TypedBinding = GetMovementGuaranteeStatusLookupBinding.singleton;
            LookupProxyCache.ProxyAspect826.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Uses identifier ...773 and ProxyAspect827. As in the method above, the binding and
        /// contract types use the singular Lookup form.
        /// </summary>
        public DataContracts.GetJobCostingExchangeRateLookupResponse GetJobCostingExchangeRateLookups(DataContracts.GetJobCostingExchangeRateLookupRequest request)
        {
            var arguments = new Arguments<DataContracts.GetJobCostingExchangeRateLookupRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetJobCostingExchangeRateLookupResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095773L);
            args.Method = LookupProxyCache.JobCostingExchangeRateLookupsMethod;
            args.TypedBinding = GetJobCostingExchangeRateLookupBinding.singleton;
            LookupProxyCache.ProxyAspect827.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Follows the same interception sequence with identifier ...774, ProxyAspect828 and the
        /// singular-named Ncts status binding.
        /// </summary>
        public DataContracts.GetNctsStatusLookupResponse GetNctsStatusLookups(DataContracts.GetNctsStatusLookupRequest request)
        {
            var arguments = new Arguments<DataContracts.GetNctsStatusLookupRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetNctsStatusLookupResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095774L);
            args.Method = LookupProxyCache.NctsStatusLookupsMethod;
            args.TypedBinding = GetNctsStatusLookupBinding.singleton;
            LookupProxyCache.ProxyAspect828.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Uses identifier ...775 and ProxyAspect829, with the binding named after the singular
        /// response type.
        /// </summary>
        public DataContracts.GetVehicleRegistrationLookupResponse GetVehicleRegistrationLookups(DataContracts.GetVehicleRegistrationLookupRequest request)
        {
            var arguments = new Arguments<DataContracts.GetVehicleRegistrationLookupRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetVehicleRegistrationLookupResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095775L);
            args.Method = LookupProxyCache.VehicleRegistrationLookupsMethod;
            args.TypedBinding = GetVehicleRegistrationLookupBinding.singleton;
            LookupProxyCache.ProxyAspect829.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Begins the run of CDS operations, which take identifiers ...776 through ...784 and
        /// aspect fields ProxyAspect830 through ProxyAspect838.
        /// </summary>
        public DataContracts.GetCdsInternalDeclarationTypeLookupsResponse GetCdsInternalDeclarationTypeLookups(DataContracts.GetCdsInternalDeclarationTypeLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetCdsInternalDeclarationTypeLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetCdsInternalDeclarationTypeLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095776L);
            args.Method = LookupProxyCache.CdsInternalDeclarationTypeLookupsMethod;
            args.TypedBinding = GetCdsInternalDeclarationTypeLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect830.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Uses identifier ...777 and ProxyAspect831. The binding name matches the plural contract
        /// type names.
        /// </summary>
        public DataContracts.GetCdsDeclarationTypeLookupsResponse GetCdsDeclarationTypeLookups(DataContracts.GetCdsDeclarationTypeLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetCdsDeclarationTypeLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetCdsDeclarationTypeLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095777L);
            args.Method = LookupProxyCache.CdsDeclarationTypeLookupsMethod;
            args.TypedBinding = GetCdsDeclarationTypeLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect831.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Follows the same sequence with identifier ...778 and ProxyAspect832. The method entry
        /// and binding are specific to declaration status lookups.
        /// </summary>
        public DataContracts.GetCdsDeclarationStatusLookupsResponse GetCdsDeclarationStatusLookups(DataContracts.GetCdsDeclarationStatusLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetCdsDeclarationStatusLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetCdsDeclarationStatusLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095778L);
            args.Method = LookupProxyCache.CdsDeclarationStatusLookupsMethod;
            args.TypedBinding = GetCdsDeclarationStatusLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect832.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Uses identifier ...779, ProxyAspect833 and the package type binding.
        /// </summary>
        public DataContracts.GetCdsPackageTypeLookupsResponse GetCdsPackageTypeLookups(DataContracts.GetCdsPackageTypeLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetCdsPackageTypeLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetCdsPackageTypeLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095779L);
            args.Method = LookupProxyCache.CdsPackageTypeLookupsMethod;
            args.TypedBinding = GetCdsPackageTypeLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect833.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Follows the same sequence with identifier ...780 and ProxyAspect834, using the
        /// authorisation holder type entries.
        /// </summary>
        public DataContracts.GetCdsAuthorisationHolderTypeLookupsResponse GetCdsAuthorisationHolderTypeLookups(DataContracts.GetCdsAuthorisationHolderTypeLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetCdsAuthorisationHolderTypeLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetCdsAuthorisationHolderTypeLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095780L);
            args.Method = LookupProxyCache.CdsAuthorisationHolderTypeLookupsMethod;
            args.TypedBinding = GetCdsAuthorisationHolderTypeLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect834.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Uses identifier ...781 and ProxyAspect835. Its binding is distinct from the previous
        /// document category binding near the end of the file.
        /// </summary>
        public DataContracts.GetCdsPreviousDocumentTypeLookupsResponse GetCdsPreviousDocumentTypeLookups(DataContracts.GetCdsPreviousDocumentTypeLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetCdsPreviousDocumentTypeLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetCdsPreviousDocumentTypeLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095781L);
            args.Method = LookupProxyCache.CdsPreviousDocumentTypeLookupsMethod;
            args.TypedBinding = GetCdsPreviousDocumentTypeLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect835.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Uses identifier ...782 and ProxyAspect836. Its binding type name drops the Get and Cds
        /// prefixes that the method and contract names carry.
        /// </summary>
        public DataContracts.GetCdsProcedureCodeLookupsResponse GetCdsProcedureCodeLookups(DataContracts.GetCdsProcedureCodeLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetCdsProcedureCodeLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetCdsProcedureCodeLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095782L);
            args.Method = LookupProxyCache.CdsProcedureCodeLookupsMethod;
            // ProcedureCodeLookupsBinding is named without the prefixes, so search for it by this
            // exact name when tracing the call into its implementation.
            args.TypedBinding = ProcedureCodeLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect836.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// Uses identifier ...783 and ProxyAspect837, with a binding type that is likewise named
        /// without the Get and Cds prefixes.
        /// </summary>
        public DataContracts.GetCdsProcedureAdditionalCodeLookupsResponse GetCdsProcedureAdditionalCodeLookups(DataContracts.GetCdsProcedureAdditionalCodeLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetCdsProcedureAdditionalCodeLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetCdsProcedureAdditionalCodeLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095783L);
            args.Method = LookupProxyCache.CdsProcedureAdditionalCodeLookupsMethod;
            args.TypedBinding = ProcedureAdditionalCodeLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect837.OnInvoke(args);
            return args.TypedReturnValue;
        }

        /// <summary>
        /// The last operation in the file, using identifier ...784 and ProxyAspect838. Its binding
        /// type is also named without the Get and Cds prefixes.
        /// </summary>
        public DataContracts.GetCdsPreviousDocumentCategoryLookupsResponse GetCdsPreviousDocumentCategoryLookups(DataContracts.GetCdsPreviousDocumentCategoryLookupsRequest request)
        {
            var arguments = new Arguments<DataContracts.GetCdsPreviousDocumentCategoryLookupsRequest> { Arg0 = request };
            var args = new MethodInterceptionArgsImpl<DataContracts.GetCdsPreviousDocumentCategoryLookupsResponse>(this, arguments);
            args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121095784L);
            args.Method = LookupProxyCache.CdsPreviousDocumentCategoryLookupsMethod;
            args.TypedBinding = PreviousDocumentCategoryLookupsBinding.singleton;
            LookupProxyCache.ProxyAspect838.OnInvoke(args);
            return args.TypedReturnValue;
        }
    }
}
