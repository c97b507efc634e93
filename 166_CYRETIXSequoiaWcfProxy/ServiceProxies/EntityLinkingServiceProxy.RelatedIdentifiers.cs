/*
 * Implements part of the IEntityLinkingService contract on EntityLinkingServiceProxy by sending
 * every call through a PostSharp method-interception aspect instead of running a body directly.
 * Each of the thirteen methods follows the same steps. It wraps its single request in an Arguments
 * object and packs it with the proxy instance into a MethodInterceptionArgsImpl. It then attaches
 * a declaration identifier, a method descriptor and a singleton binding, passes the args to a
 * method-specific aspect, and returns the typed result the aspect left behind. The only state the
 * methods share is what they read through EntityLinkingProxyCache; each call builds its own args
 * object.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
    using PostSharp.Aspects;
    using PostSharp.Aspects.Internals;
    using PostSharp.ImplementationDetails;
    using PostSharp.Reflection;

    public partial class EntityLinkingServiceProxy : IEntityLinkingService
    {
        /// <summary>
        /// GetDeliveryNoteForJob.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Resposne containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665720)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665551)]
        public GetDeliveryNoteForJobResponse GetDeliveryNoteForJob(GetDeliveryNoteForJobRequest request)
        {
            // The finally block is empty, so this try changes nothing about error flow. Any
            // exception raised while building the args or inside the aspect's OnInvoke reaches the
            // caller unchanged.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetDeliveryNoteForJobResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetDeliveryNoteForJobResponse>(this, new Arguments<GetDeliveryNoteForJobRequest> { Arg0 = request });
                // Each proxy method passes its own distinct identifier value here. When copying
                // this pattern for a new method, give it a value of its own so two methods do not
                // carry the same identifier.
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374812L);
                // The method descriptor is read from EntityLinkingProxyCache, not looked up here.
                // The aspect receives it as the method being intercepted, so it must match this
                // method.
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetDeliveryNoteForJobMethod;
                // The binding is the route by which the aspect reaches the underlying
                // implementation if it proceeds. It is a shared singleton, while the per-call
                // request travels in the args object created above.
                methodInterceptionArgsImpl.TypedBinding = GetDeliveryNoteForJobBinding.singleton;
                // Every property above must be set before this line, because the aspect receives
                // the args object here and can read them during the call. Each proxy method uses
                // its own aspect instance, numbered upward from ProxyAspect438 for this one to
                // ProxyAspect450 for the last.
                EntityLinkingProxyCache.ProxyAspect438.OnInvoke(methodInterceptionArgsImpl);
                // The response is whatever the aspect left in TypedReturnValue once OnInvoke
                // returned. This method neither inspects nor replaces it, so a missing or empty
                // response passes straight to the caller.
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetQuanebexInventoryIdentifierRelatedToCollectionNote.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665723)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665552)]
        public GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse GetQuanebexInventoryIdentifierRelatedToCollectionNote(GetQuanebexInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            // Same interception sequence as GetDeliveryNoteForJob. The request goes into Arg0
            // exactly as received, with no null or content check here, so any validation has to
            // happen in the aspect or behind the binding.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse>(this, new Arguments<GetQuanebexInventoryIdentifierRelatedToCollectionNoteRequest> { Arg0 = request });
                // This identifier is distinct from those of the neighbouring methods. Reusing
                // another method's value would make the aspect see two methods under one
                // identifier.
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374813L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetQuanebexInventoryIdentifierRelatedToCollectionNoteMethod;
                // The binding type name drops the RelatedToCollectionNote suffix that the method
                // and descriptor carry. The pairing of this binding with this method is kept by
                // this line alone, not by matching names.
                methodInterceptionArgsImpl.TypedBinding = GetQuanebexInventoryIdentifierBinding.singleton;
                // Aspect instance 439 belongs to this method only. Swapping it with another
                // method's aspect would apply that method's interception settings to this call.
                EntityLinkingProxyCache.ProxyAspect439.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetAgentInventoryIdentifierRelatedToCollectionNote.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665726)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665553)]
        public GetAgentInventoryIdentifierRelatedToCollectionNoteResponse GetAgentInventoryIdentifierRelatedToCollectionNote(GetAgentInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            // Follows the same steps as the methods above. The request object is not copied, so
            // the aspect and the implementation behind the binding see the caller's instance.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetAgentInventoryIdentifierRelatedToCollectionNoteResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetAgentInventoryIdentifierRelatedToCollectionNoteResponse>(this, new Arguments<GetAgentInventoryIdentifierRelatedToCollectionNoteRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374814L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetAgentInventoryIdentifierRelatedToCollectionNoteMethod;
                // As with the Quanebex lookup, the binding name omits RelatedToCollectionNote.
                // Keep this binding paired with this method when renaming either side.
                methodInterceptionArgsImpl.TypedBinding = GetAgentInventoryIdentifierBinding.singleton;
                // The aspect returns nothing directly; its outcome travels back only through
                // TypedReturnValue on the args object read on the next line.
                EntityLinkingProxyCache.ProxyAspect440.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetJobHeaderIdentifierRelatedToCollectionNote.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665729)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665554)]
        public GetJobHeaderIdentifierRelatedToCollectionNoteResponse GetJobHeaderIdentifierRelatedToCollectionNote(GetJobHeaderIdentifierRelatedToCollectionNoteRequest request)
        {
            // Collection-note lookup of the job header. Its structure matches the other twelve
            // methods, differing only in identifier, descriptor, binding and aspect index.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetJobHeaderIdentifierRelatedToCollectionNoteResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetJobHeaderIdentifierRelatedToCollectionNoteResponse>(this, new Arguments<GetJobHeaderIdentifierRelatedToCollectionNoteRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374815L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetJobHeaderIdentifierRelatedToCollectionNoteMethod;
                // This binding keeps the full method name, unlike the two collection-note bindings
                // above. The name therefore is not a reliable guide to which binding each method
                // uses; this assignment is.
                methodInterceptionArgsImpl.TypedBinding = GetJobHeaderIdentifierRelatedToCollectionNoteBinding.singleton;
                // If ProxyAspect441 is never assigned in the cache, this call fails with an
                // exception. The empty finally lets that exception reach the caller.
                EntityLinkingProxyCache.ProxyAspect441.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetJobHeaderIdentifierRelatedToDeliveryNote.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665732)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665555)]
        public GetJobHeaderIdentifierRelatedToDeliveryNoteResponse GetJobHeaderIdentifierRelatedToDeliveryNote(GetJobHeaderIdentifierRelatedToDeliveryNoteRequest request)
        {
            // Delivery-note counterpart of the job header lookup above. The request and response
            // types differ, and the two calls share no state.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetJobHeaderIdentifierRelatedToDeliveryNoteResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetJobHeaderIdentifierRelatedToDeliveryNoteResponse>(this, new Arguments<GetJobHeaderIdentifierRelatedToDeliveryNoteRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374816L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetJobHeaderIdentifierRelatedToDeliveryNoteMethod;
                // The binding name uses "For" where the method name uses "RelatedTo". It still
                // belongs to this method's descriptor, assigned on the line above.
                methodInterceptionArgsImpl.TypedBinding = GetJobHeaderIdentifierForDeliveryNoteBinding.singleton;
                // Interception happens synchronously: the aspect runs to completion on the
                // caller's thread before the result is read.
                EntityLinkingProxyCache.ProxyAspect442.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetShipmentIdentifierRelatedToDeliveryNote.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665735)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665556)]
        public GetShipmentIdentifierRelatedToDeliveryNoteResponse GetShipmentIdentifierRelatedToDeliveryNote(GetShipmentIdentifierRelatedToDeliveryNoteRequest request)
        {
            // Same path as the other delivery-note lookups. Only the types and the cache entries
            // change.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetShipmentIdentifierRelatedToDeliveryNoteResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetShipmentIdentifierRelatedToDeliveryNoteResponse>(this, new Arguments<GetShipmentIdentifierRelatedToDeliveryNoteRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374817L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetShipmentIdentifierRelatedToDeliveryNoteMethod;
                // The binding name again says "ForDeliveryNote" rather than
                // "RelatedToDeliveryNote". Keep it matched with
                // GetShipmentIdentifierRelatedToDeliveryNoteMethod.
                methodInterceptionArgsImpl.TypedBinding = GetShipmentIdentifierForDeliveryNoteBinding.singleton;
                // Aspect 443 is specific to this method. The sequence of aspect indices tracks the
                // order of methods in this class, 438 through 450.
                EntityLinkingProxyCache.ProxyAspect443.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetConsolidationIdentifierRelatedToDeliveryNote.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665738)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665557)]
        public GetConsolidationIdentifierRelatedToDeliveryNoteResponse GetConsolidationIdentifierRelatedToDeliveryNote(GetConsolidationIdentifierRelatedToDeliveryNoteRequest request)
        {
            // Third delivery-note lookup. The args object is created per call, so concurrent calls
            // on one proxy do not share argument or return slots here.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetConsolidationIdentifierRelatedToDeliveryNoteResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetConsolidationIdentifierRelatedToDeliveryNoteResponse>(this, new Arguments<GetConsolidationIdentifierRelatedToDeliveryNoteRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374818L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetConsolidationIdentifierRelatedToDeliveryNoteMethod;
                // The binding name uses "For" in place of "RelatedTo", as with the other
                // delivery-note bindings.
                methodInterceptionArgsImpl.TypedBinding = GetConsolidationIdentifierForDeliveryNoteBinding.singleton;
                // This call also returns its result through the args object read on the next line.
                EntityLinkingProxyCache.ProxyAspect444.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetShipmentIdentifersRelatedToConsolidation.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665741)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665558)]
        public GetShipmentIdentifersRelatedToConsolidationResponse GetShipmentIdentifersRelatedToConsolidation(GetShipmentIdentifersRelatedToConsolidationRequest request)
        {
            // The method and type names spell Identifers as declared in the contract. Calls and
            // renames must use that exact spelling to match IEntityLinkingService.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetShipmentIdentifersRelatedToConsolidationResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetShipmentIdentifersRelatedToConsolidationResponse>(this, new Arguments<GetShipmentIdentifersRelatedToConsolidationRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374819L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetShipmentIdentifersRelatedToConsolidationMethod;
                // Unlike the method and descriptor, the binding name spells Identifiers fully and
                // uses "For". Take the link between them from this assignment, not from the names.
                methodInterceptionArgsImpl.TypedBinding = GetShipmentIdentifiersForConsolidationBinding.singleton;
                // The plural response is produced entirely by the aspect and the implementation
                // behind the binding. Nothing here counts, filters or orders the identifiers.
                EntityLinkingProxyCache.ProxyAspect445.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetMasterAirWaybillAssociatedToConsolidation.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665744)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665559)]
        public GetMasterAirWaybillAssociatedToConsolidationResponse GetMasterAirWaybillAssociatedToConsolidation(GetMasterAirWaybillAssociatedToConsolidationRequest request)
        {
            // Consolidation-side lookup of the master air waybill. It is the mirror of
            // GetMasterAirWaybillAssociatedToShipment further down, with its own request and
            // response types.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetMasterAirWaybillAssociatedToConsolidationResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetMasterAirWaybillAssociatedToConsolidationResponse>(this, new Arguments<GetMasterAirWaybillAssociatedToConsolidationRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374820L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetMasterAirWaybillAssociatedToConsolidationMethod;
                // Binding, descriptor and method share the same name stem here, so the pairing is
                // easy to read.
                methodInterceptionArgsImpl.TypedBinding = GetMasterAirWaybillAssociatedToConsolidationBinding.singleton;
                // Aspect 446 serves only this method. Changes to interception for consolidations
                // must be made per aspect instance, since each method has its own.
                EntityLinkingProxyCache.ProxyAspect446.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetMasterHouseAirWaybillAssociatedToConsolidation.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665747)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665560)]
        public GetMasterHouseAirWaybillAssociatedToConsolidationResponse GetMasterHouseAirWaybillAssociatedToConsolidation(GetMasterHouseAirWaybillAssociatedToConsolidationRequest request)
        {
            // Consolidation lookup for the master-house variant. Its request type is separate from
            // the master air waybill request above, even though the flow is identical.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetMasterHouseAirWaybillAssociatedToConsolidationResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetMasterHouseAirWaybillAssociatedToConsolidationResponse>(this, new Arguments<GetMasterHouseAirWaybillAssociatedToConsolidationRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374821L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetMasterHouseAirWaybillAssociatedToConsolidationMethod;
                // The binding keeps the method's full name stem.
                methodInterceptionArgsImpl.TypedBinding = GetMasterHouseAirWaybillAssociatedToConsolidationBinding.singleton;
                // As elsewhere, the aspect must leave TypedReturnValue set for the caller to get a
                // response; this method supplies no fallback.
                EntityLinkingProxyCache.ProxyAspect447.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetMasterAirWaybillAssociatedToShipment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665750)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665561)]
        public GetMasterAirWaybillAssociatedToShipmentResponse GetMasterAirWaybillAssociatedToShipment(GetMasterAirWaybillAssociatedToShipmentRequest request)
        {
            // Shipment-side lookup of the master air waybill. The shipment and consolidation
            // variants use separate descriptors, bindings and aspects.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetMasterAirWaybillAssociatedToShipmentResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetMasterAirWaybillAssociatedToShipmentResponse>(this, new Arguments<GetMasterAirWaybillAssociatedToShipmentRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374822L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetMasterAirWaybillAssociatedToShipmentMethod;
                methodInterceptionArgsImpl.TypedBinding = GetMasterAirWaybillAssociatedToShipmentBinding.singleton;
                // Aspect 448 handles only this method, so interception on the shipment and
                // consolidation lookups can differ.
                EntityLinkingProxyCache.ProxyAspect448.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetHouseAirWaybillAssociatedToShipment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665753)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665562)]
        public GetHouseAirWaybillAssociatedToShipmentResponse GetHouseAirWaybillAssociatedToShipment(GetHouseAirWaybillAssociatedToShipmentRequest request)
        {
            // House air waybill lookup for a shipment. The flow is the same as for the master air
            // waybill lookup just above.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<GetHouseAirWaybillAssociatedToShipmentResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<GetHouseAirWaybillAssociatedToShipmentResponse>(this, new Arguments<GetHouseAirWaybillAssociatedToShipmentRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374823L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.GetHouseAirWaybillAssociatedToShipmentMethod;
                methodInterceptionArgsImpl.TypedBinding = GetHouseAirWaybillAssociatedToShipmentBinding.singleton;
                // The result is read back from the args object immediately after the aspect
                // returns.
                EntityLinkingProxyCache.ProxyAspect449.OnInvoke(methodInterceptionArgsImpl);
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }

        /// <summary>
        /// LinkAirWaybillToConsolidation.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing the outcome of the method.</returns>
        [PostSharp.Aspects.Internals.DebuggerBindingMethod(100665756)]
        [PostSharp.Aspects.Internals.DebuggerTargetMethod(100665563)]
        public LinkAirWaybillToConsolidationResponse LinkAirWaybillToConsolidation(LinkAirWaybillToConsolidationRequest request)
        {
            // The only operation in this group named as a link rather than a lookup. The proxy
            // still treats it exactly like the lookups: one request in, one typed response out
            // through the aspect.
            try
            {
                // call onInvoke
                MethodInterceptionArgsImpl<LinkAirWaybillToConsolidationResponse> methodInterceptionArgsImpl = new MethodInterceptionArgsImpl<LinkAirWaybillToConsolidationResponse>(this, new Arguments<LinkAirWaybillToConsolidationRequest> { Arg0 = request });
                methodInterceptionArgsImpl.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120374824L);
                methodInterceptionArgsImpl.Method = EntityLinkingProxyCache.LinkAirWaybillToConsolidationMethod;
                // The binding is how a proceeding aspect reaches the linking implementation. If
                // the aspect does not proceed, no linking happens through this path.
                methodInterceptionArgsImpl.TypedBinding = LinkAirWaybillToConsolidationBinding.singleton;
                // The last aspect in the sequence, 450. Any method added after this one in the
                // pattern would need its own aspect, descriptor, binding and identifier in the
                // cache.
                EntityLinkingProxyCache.ProxyAspect450.OnInvoke(methodInterceptionArgsImpl);
                // The response carries whatever outcome the aspect recorded. The proxy does not
                // interpret it, so success or failure must be read by the caller from the
                // response.
                return methodInterceptionArgsImpl.TypedReturnValue;
            }
            finally
            {
            }
        }
    }
}
