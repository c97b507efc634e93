/*
 * Exposes the declaration builder contract as a WCF service whose public operations pass through
 * PostSharp aspects before any work runs, with warning 1591 (missing XML comments) muted for the
 * file. The per-call behaviour gives each incoming call its own proxy instance. Each operation
 * wraps its request in an arguments object, attaches method metadata and a binding, and calls the
 * aspect's OnInvoke. If the aspect proceeds, the binding's Invoke calls the matching Core method
 * on the same instance. The response is then read back from the arguments object. Apart from the
 * two static binding instances, the calls share no state.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies {
    
    [System.ServiceModel.ServiceBehaviorAttribute(InstanceContextMode=System.ServiceModel.InstanceContextMode.PerCall)]
    public partial class DeclarationBuilderServiceProxy : CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.ServiceContracts.IDeclarationBuilderService {
        
        /// <summary>
        /// Builds a new declaration by routing the request through its aspect instead of calling
        /// BuildNewDeclarationCore directly.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100665013)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100665009)]
        public CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationResponse BuildNewDeclaration(CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationRequest request) {
            // DeclarationIdentifier, Method and TypedBinding are all set before OnInvoke because
            // the aspect reads them from _args. The result is whatever the aspect left in
            // TypedReturnValue, so an aspect that never proceeds and never sets a value returns
            // that property's default. The empty finally adds nothing, and exceptions from
            // OnInvoke reach the caller unchanged.
            try { CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationResponse _returnValue;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationResponse> _args = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationResponse>(this, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationRequest> { Arg0 = request }); _args.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier( 8093356121120047104L); _args.Method = PostSharp.ImplementationDetails.DeclarationBuilderProxyAspects.BuildNewDeclarationMethod; _args.TypedBinding = BuildNewDeclarationBinding.singleton; PostSharp.ImplementationDetails.DeclarationBuilderProxyAspects.BuildNewDeclarationAspect.OnInvoke(_args); _returnValue = _args.TypedReturnValue; return _returnValue;} finally {} }
        
        /// <summary>
        /// Generates tax lines for declaration items and follows the same interception path as
        /// BuildNewDeclaration.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100665016)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100665010)]
        public CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsResponse GenerateTaxlinesForDeclarationItems(CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsRequest request) {
            // Matches BuildNewDeclaration step for step except for the identifier value, the
            // method metadata, the binding and the aspect used.
            try { CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsResponse _returnValue;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsResponse> _args = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsResponse>(this, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsRequest> { Arg0 = request }); _args.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier( 8093356121120047105L); _args.Method = PostSharp.ImplementationDetails.DeclarationBuilderProxyAspects.GenerateTaxlinesForDeclarationItemsMethod; _args.TypedBinding = GenerateTaxlinesBinding.singleton; PostSharp.ImplementationDetails.DeclarationBuilderProxyAspects.GenerateTaxlinesForDeclarationItemsAspect.OnInvoke(_args); _returnValue = _args.TypedReturnValue; return _returnValue;} finally {} }
        
        /// <summary>
        /// Links the BuildNewDeclaration aspect to BuildNewDeclarationCore. The class holds no
        /// fields, so one instance serves every call.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerAspectGeneratedCode()]
        private sealed class BuildNewDeclarationBinding : 
                PostSharp.Aspects.Internals.MethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationResponse> {
            
            /// <summary>
            /// The private constructor leaves the singleton field as the only way to get an
            /// instance.
            /// </summary>
            private BuildNewDeclarationBinding() {
            }
            
            /// <summary>
            /// This field is static and not readonly, so every proxy instance and concurrent call
            /// uses this one object. That works only because the binding keeps no state.
            /// </summary>
            public static DeclarationBuilderServiceProxy.BuildNewDeclarationBinding singleton = new DeclarationBuilderServiceProxy.BuildNewDeclarationBinding();
            
            /// <summary>
            /// The casts require instance to be a DeclarationBuilderServiceProxy and arguments to
            /// carry a BuildNewDeclarationRequest; any other type throws InvalidCastException.
            /// aspectArgs is not used.
            /// </summary>
            public override CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationResponse Invoke(ref object instance, PostSharp.Aspects.Arguments arguments, object aspectArgs) {
                DeclarationBuilderServiceProxy _target = ((DeclarationBuilderServiceProxy)(instance));
                PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationRequest> _args = ((PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.BuildNewDeclarationRequest>)(arguments));
                // Arg0 is the request that BuildNewDeclaration stored, so the Core method receives
                // the caller's original argument.
                return _target.BuildNewDeclarationCore(_args.Arg0);
            }
        }
        /// <summary>
        /// Links the tax line aspect to GenerateTaxlinesForDeclarationItemsCore in the same way
        /// that BuildNewDeclarationBinding serves its operation.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerAspectGeneratedCode()]
        private sealed class GenerateTaxlinesBinding : 
                PostSharp.Aspects.Internals.MethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsResponse> {
            
            /// <summary>
            /// As with the other binding, the private constructor leaves only the shared singleton.
            /// </summary>
            private GenerateTaxlinesBinding() {
            }
            
            /// <summary>
            /// This is the shared instance that GenerateTaxlinesForDeclarationItems assigns to
            /// TypedBinding on every call.
            /// </summary>
            public static DeclarationBuilderServiceProxy.GenerateTaxlinesBinding singleton = new DeclarationBuilderServiceProxy.GenerateTaxlinesBinding();
            
            /// <summary>
            /// Uses the same cast rules as the other Invoke: a mismatched instance or argument type
            /// throws, and aspectArgs is ignored.
            /// </summary>
            public override CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsResponse Invoke(ref object instance, PostSharp.Aspects.Arguments arguments, object aspectArgs) {
                DeclarationBuilderServiceProxy _target = ((DeclarationBuilderServiceProxy)(instance));
                PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsRequest> _args = ((PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts.GenerateTaxlinesForDeclarationItemsRequest>)(arguments));
                // The Core method's response becomes the return value the aspect sees once it
                // proceeds.
                return _target.GenerateTaxlinesForDeclarationItemsCore(_args.Arg0);
            }
        }
    }
}
#pragma warning restore 1591
