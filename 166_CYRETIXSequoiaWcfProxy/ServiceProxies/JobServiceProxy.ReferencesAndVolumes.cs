/*
 * Implements part of the IJobService contract by passing every operation through a PostSharp
 * method-interception aspect rather than running a body directly. Each of the fifteen methods does
 * the same things in order. It wraps its single request in an Arguments container. It builds a
 * MethodInterceptionArgsImpl tied to this proxy instance. It tags that object with the operation's
 * own declaration identifier, cached method metadata and binding singleton. It then hands the
 * object to that operation's own aspect field through OnInvoke and returns whatever
 * TypedReturnValue holds afterwards. None of the methods reads or writes instance fields of the
 * proxy.
 */
using CYRETIX.Sequoia.Service.Contracts.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class JobServiceProxy : CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService
    {
        /// <summary>
        /// Nothing here checks request for null, so a null request is packed and handed to the
        /// aspect like any other value; any null handling has to happen in the aspect or in the
        /// bound implementation.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.LinkJobCostingHeaderToJobResponse LinkJobCostingHeaderToJob(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.LinkJobCostingHeaderToJobRequest request)
        {
            // The request is carried only in Arg0 of this container, and the interception args
            // expose it to the aspect through their arguments. Any change the aspect makes to the
            // arguments before proceeding is what the bound implementation then receives.
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.LinkJobCostingHeaderToJobRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.LinkJobCostingHeaderToJobRequest>();
            arguments.Arg0 = request;
            // Passing this as the instance ties the interception to this proxy object, so the
            // binding runs the operation against the same instance the caller used.
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.LinkJobCostingHeaderToJobResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.LinkJobCostingHeaderToJobResponse>(this, arguments);
            // Each operation in this file passes its own identifier value to its interception
            // args. Keep the value paired with this method when copying or reordering methods,
            // because the aspect sees it as the declaration being intercepted.
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899088L);
            // The method metadata is read from a shared static cache rather than looked up through
            // reflection on each call.
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.LinkJobCostingHeaderToJobMethod;
            // The binding is what the aspect reaches when it proceeds: calling Proceed on the
            // interception args invokes this binding, which runs the underlying implementation of
            // this operation with the current arguments.
            eventArgs.TypedBinding = LinkJobCostingHeaderToJobBinding.singleton;
            // OnInvoke runs synchronously and decides whether, and how, the underlying operation
            // runs. An exception it throws goes straight to the caller, because nothing in this
            // method catches it.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect660.OnInvoke(eventArgs);
            // The result comes back only through TypedReturnValue. If the aspect neither proceeds
            // nor sets a value, the caller receives the default of the response type.
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// This uses the same pipeline as LinkJobCostingHeaderToJob: the request travels only
        /// inside the Arguments container, and the response comes back only through
        /// TypedReturnValue after the aspect returns.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetEntitiesRelatedToJobResponse GetEntitiesRelatedToJob(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetEntitiesRelatedToJobRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetEntitiesRelatedToJobRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetEntitiesRelatedToJobRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetEntitiesRelatedToJobResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetEntitiesRelatedToJobResponse>(this, arguments);
            // This identifier value differs from those of all the other operations here and must
            // stay with GetEntitiesRelatedToJob.
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899089L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.GetEntitiesRelatedToJobMethod;
            eventArgs.TypedBinding = GetEntitiesRelatedToJobBinding.singleton;
            // The call is dispatched to its own aspect field, which is distinct from every other
            // operation in this file, so the aspect instance handling this call is chosen by that
            // field alone.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect661.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// The request is forwarded unchanged into the interception pipeline. Any validation of the
        /// completed-state values happens beyond this method, in the aspect or the bound
        /// implementation.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.UpdateJobCostingJobTaskCompletedStateResponse UpdateJobCostingJobTaskCompletedState(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.UpdateJobCostingJobTaskCompletedStateRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.UpdateJobCostingJobTaskCompletedStateRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.UpdateJobCostingJobTaskCompletedStateRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.UpdateJobCostingJobTaskCompletedStateResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.UpdateJobCostingJobTaskCompletedStateResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899090L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.UpdateJobCostingJobTaskCompletedStateMethod;
            // The binding singleton and the cached method entry on the line above must name the
            // same operation, so the aspect's metadata matches the body that Proceed actually
            // runs.
            eventArgs.TypedBinding = UpdateJobCostingJobTaskCompletedStateBinding.singleton;
            // Control returns here only after the aspect has finished. A result set by the aspect,
            // whether or not it proceeded, is the one returned next.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect662.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// This follows the same wrap, tag, invoke and return sequence; there is no caching or
        /// reuse of the interception args between calls, because a fresh instance is built on every
        /// invocation.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobsLinkedToParentResponse GetJobsLinkedToParent(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobsLinkedToParentRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobsLinkedToParentRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobsLinkedToParentRequest>();
            arguments.Arg0 = request;
            // A new interception args object per call keeps concurrent callers from sharing
            // argument or return-value state through it.
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobsLinkedToParentResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobsLinkedToParentResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899091L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.GetJobsLinkedToParentMethod;
            eventArgs.TypedBinding = GetJobsLinkedToParentBinding.singleton;
            // This operation's aspect field is used only by this method within this file.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect663.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// The request is packed like the others. Whether removal happens at all is decided by the
        /// aspect, since the body behind the binding runs only if the aspect proceeds.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.RemoveJobCostingHeaderApportionedChargeLinesResponse RemoveJobCostingHeaderApportionedChargeLines(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.RemoveJobCostingHeaderApportionedChargeLinesRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.RemoveJobCostingHeaderApportionedChargeLinesRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.RemoveJobCostingHeaderApportionedChargeLinesRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.RemoveJobCostingHeaderApportionedChargeLinesResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.RemoveJobCostingHeaderApportionedChargeLinesResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899092L);
            // The cached method entry is what the aspect sees as the intercepted method, so
            // renaming this operation also requires its cache entry and binding to be kept in
            // step.
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.RemoveJobCostingHeaderApportionedChargeLinesMethod;
            eventArgs.TypedBinding = RemoveJobCostingHeaderApportionedChargeLinesBinding.singleton;
            // Exceptions from the aspect or from the bound implementation reach the caller of this
            // method directly.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect664.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// Even a parameterless-looking lookup still takes a request object, and that object is
        /// passed through Arg0 exactly as in the other operations.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetAllExternalJobReferenceTypesResponse GetAllExternalJobReferenceTypes(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetAllExternalJobReferenceTypesRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetAllExternalJobReferenceTypesRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetAllExternalJobReferenceTypesRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetAllExternalJobReferenceTypesResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetAllExternalJobReferenceTypesResponse>(this, arguments);
            // This method has its own identifier, distinct from the neighbouring save and delete
            // operations that share the same request and response naming pattern.
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899093L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.GetAllExternalJobReferenceTypesMethod;
            eventArgs.TypedBinding = GetAllExternalJobReferenceTypesBinding.singleton;
            // The list result is whatever response object the aspect leaves in TypedReturnValue;
            // this method does not inspect or copy it.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect665.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// The save request is passed to the aspect unchanged, and this method adds no retry or
        /// transaction handling of its own around the call.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveExternalJobReferenceTypeResponse SaveExternalJobReferenceType(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveExternalJobReferenceTypeRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveExternalJobReferenceTypeRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveExternalJobReferenceTypeRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveExternalJobReferenceTypeResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveExternalJobReferenceTypeResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899094L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.SaveExternalJobReferenceTypeMethod;
            // The binding singleton is shared by every call of this operation, so it must not hold
            // per-call state; per-call data lives in the interception args built above.
            eventArgs.TypedBinding = SaveExternalJobReferenceTypeBinding.singleton;
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect666.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// Delete follows the same pipeline. A failure surfaces either as an exception from
        /// OnInvoke or as whatever the returned response carries, since nothing here checks the
        /// result.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.DeleteExternalJobReferenceTypeResponse DeleteExternalJobReferenceType(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.DeleteExternalJobReferenceTypeRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.DeleteExternalJobReferenceTypeRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.DeleteExternalJobReferenceTypeRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.DeleteExternalJobReferenceTypeResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.DeleteExternalJobReferenceTypeResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899095L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.DeleteExternalJobReferenceTypeMethod;
            eventArgs.TypedBinding = DeleteExternalJobReferenceTypeBinding.singleton;
            // This operation is dispatched to its own aspect field, separate from the save and
            // list operations above.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect667.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// The read of chargeable volume goes through the aspect like the write below it. No value
        /// is computed here; the response comes entirely from the pipeline.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableVolumeResponse GetChargeableVolume(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableVolumeRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableVolumeRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableVolumeRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableVolumeResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableVolumeResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899096L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.GetChargeableVolumeMethod;
            // The binding must match the request and response types declared on this method,
            // because the typed interception args and TypedReturnValue are built for exactly those
            // types.
            eventArgs.TypedBinding = GetChargeableVolumeBinding.singleton;
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect668.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// The save pairs with GetChargeableVolume above but shares nothing with it in this file.
        /// Each call builds its own arguments and interception args.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveChargeableVolumeResponse SaveChargeableVolume(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveChargeableVolumeRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveChargeableVolumeRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveChargeableVolumeRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveChargeableVolumeResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveChargeableVolumeResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899097L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.SaveChargeableVolumeMethod;
            eventArgs.TypedBinding = SaveChargeableVolumeBinding.singleton;
            // This method uses its own aspect field, and the returned response is exactly what
            // that aspect's OnInvoke leaves behind.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect669.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// The conversion lookup is forwarded unchanged. Any unit arithmetic happens beyond this
        /// method, since nothing here reads the request.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeConversionsResponse GetVolumeConversions(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeConversionsRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeConversionsRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeConversionsRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeConversionsResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeConversionsResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899098L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.GetVolumeConversionsMethod;
            // This operation has its own binding singleton, the target that Proceed reaches for
            // this call.
            eventArgs.TypedBinding = GetVolumeConversionsBinding.singleton;
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect670.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// Another single-request operation using the identical wrap, tag, invoke and return
        /// sequence; only the types, identifier, cache entry, binding and aspect field differ.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeCodesResponse GetVolumeCodes(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeCodesRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeCodesRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeCodesRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeCodesResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeCodesResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899099L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.GetVolumeCodesMethod;
            eventArgs.TypedBinding = GetVolumeCodesBinding.singleton;
            // If the aspect completes without proceeding and without setting a value, the default
            // returned next reaches the caller with no error raised here.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect671.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// Dimensions are requested through the same pipeline, and the request object reaches the
        /// bound implementation only through the Arguments container.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableDimensionsResponse GetChargeableDimensions(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableDimensionsRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableDimensionsRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableDimensionsRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableDimensionsResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableDimensionsResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899100L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.GetChargeableDimensionsMethod;
            // The binding and the cached method entry above name this operation and must stay
            // paired with the identifier set before them.
            eventArgs.TypedBinding = GetChargeableDimensionsBinding.singleton;
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect672.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// The search request is forwarded unchanged, so any matching criteria live entirely in the
        /// request contents and in whatever handles it behind the aspect.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.FindMatchingJobsResponse FindMatchingJobs(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.FindMatchingJobsRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.FindMatchingJobsRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.FindMatchingJobsRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.FindMatchingJobsResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.FindMatchingJobsResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899101L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.FindMatchingJobsMethod;
            eventArgs.TypedBinding = FindMatchingJobsBinding.singleton;
            // The aspect's OnInvoke is the only call made on the matching path here; nothing runs
            // after it apart from reading the return value.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect673.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
        
        /// <summary>
        /// The report request follows the same pipeline as every other operation in this file. The
        /// response object is returned as the aspect leaves it, without any post-processing.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobReportResponse GetJobReport(CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobReportRequest request)
        {
            PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobReportRequest> arguments = new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobReportRequest>();
            arguments.Arg0 = request;
            PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobReportResponse> eventArgs = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobReportResponse>(this, arguments);
            eventArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120899102L);
            eventArgs.Method = PostSharp.ImplementationDetails.ProxyAspectCache.GetJobReportMethod;
            eventArgs.TypedBinding = GetJobReportBinding.singleton;
            // This is the last of the fifteen aspect fields used in this file, and it is used only
            // by GetJobReport.
            PostSharp.ImplementationDetails.ProxyAspectCache.ProxyAspect674.OnInvoke(eventArgs);
            return eventArgs.TypedReturnValue;
        }
    }
}
