/*
 * Routes the proxy's message, report, template and lookup operations through PostSharp
 * method-interception aspects instead of running a method body directly. Each public method wraps
 * its single request in a new interception-arguments object. It stamps that object with the
 * method's declaration identifier, its reflected method and a shared binding singleton, then
 * passes it to the OnInvoke of its own aspect field (ProxyAspect77 through ProxyAspect91).
 * Whatever the aspect leaves in TypedReturnValue goes back to the caller. Static aspect and
 * binding objects are shared across calls, while each call's request, target and result live only
 * in its own arguments object.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using PostSharp.Reflection;
    using PostSharp.Aspects;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;

    public partial class CdsDeclarationServiceProxy : CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService
    {
        /// <summary>
        /// Gets transport-charge payment methods through ProxyAspect77. Like every method in this
        /// class, the body does no work itself: OnInvoke decides what runs. In PostSharp's
        /// interception model the aspect reaches the real implementation through the binding, for
        /// example by calling Proceed. The response is whatever the aspect leaves as the return
        /// value.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663706)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663862)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportChargesMethodOfPaymentResponse GetTransportChargesMethodOfPayments(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportChargesMethodOfPaymentRequest request)
        {
            try
            {
                // The proxy itself is the interception target, so the binding can invoke the real
                // body on this same object rather than on some other instance.
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportChargesMethodOfPaymentResponse result;
                // A fresh arguments object is built on every call, so the request and result of
                // one invocation are never stored where another call could overwrite them. The
                // aspect and binding objects are shared, but this object is not. The lone request
                // parameter travels as Arg0.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportChargesMethodOfPaymentResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportChargesMethodOfPaymentResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportChargesMethodOfPaymentRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391774L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GetTransportChargesMethodOfPaymentsMethod;
                // The binding has to be assigned before OnInvoke, because it is the aspect's only
                // route back to the method body.
                // GetTransportChargesMethodOfPaymentBinding.singleton is one instance reused by
                // every call of this method.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GetTransportChargesMethodOfPaymentBinding.singleton;
                // Control passes entirely to the aspect here. Because the surrounding try has no
                // catch, any exception from the aspect or the body reaches the caller unchanged.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect77.OnInvoke(methodInterceptionArgsImpl);
                // This is read only after OnInvoke returns, because the aspect fills in the result
                // during that call. No null check is made before returning it.
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Saves a CDS message log entry through ProxyAspect78, following the same sequence of fill
        /// args, set binding, invoke and read result. When a new operation is copied from one of
        /// these, it needs its own declaration identifier, Method entry, binding and aspect field,
        /// or it would be dispatched as a different operation.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663707)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663865)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveCdsMessageLogResponse SaveCdsMessageLog(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveCdsMessageLogRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveCdsMessageLogResponse result;
                // The caller's request becomes Arg0, the only argument the aspect or the binding
                // can see for this call.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveCdsMessageLogResponse> methodInterceptionArgsImpl=new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveCdsMessageLogResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveCdsMessageLogRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier=new PostSharp.Reflection.DeclarationIdentifier(8093356121119391775L);
                (methodInterceptionArgsImpl).Method=PostSharp.ImplementationDetails.CdsProxyBindings.SaveCdsMessageLogMethod;
                // SaveCdsMessageLogBinding.singleton links this interception to the save body. If
                // the aspect never proceeds through it, no log entry is written by the body.
                methodInterceptionArgsImpl.TypedBinding=CdsDeclarationServiceProxy.SaveCdsMessageLogBinding.singleton;
                // ProxyAspect78 is used only by this method in this class, so any behaviour
                // configured on that aspect applies to message-log saving alone.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect78.OnInvoke(methodInterceptionArgsImpl);
                result=methodInterceptionArgsImpl.TypedReturnValue;
                // The caller receives the aspect's return value as-is, including a null reference
                // if nothing assigned one.
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Fetches CDS messages through ProxyAspect79. The request flows in as Arg0 and the
        /// response flows out through TypedReturnValue, with no local handling in between.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663708)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663868)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsMessagesResponse GetCdsMessages(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsMessagesRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsMessagesResponse result;
                // The arguments object is typed on GetCdsMessagesResponse, so TypedReturnValue can
                // be returned without a cast.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsMessagesResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsMessagesResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsMessagesRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391776L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GetCdsMessagesMethod;
                // Each operation has a binding of its own type; mixing bindings between methods
                // would run the wrong body for this interception.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GetCdsMessagesBinding.singleton;
                // Everything about how the messages are obtained, including retries, logging or
                // remote calls, depends on what ProxyAspect79 and the binding do.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect79.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Gets a raw message through ProxyAspect80, using the same interception steps as the other
        /// operations here.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663709)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663871)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetRawMessageResponse GetRawMessage(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetRawMessageRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetRawMessageResponse result;
                // The target is the proxy captured just above, so the binding calls the
                // raw-message body on this instance.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetRawMessageResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetRawMessageResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetRawMessageRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391777L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GetRawMessageMethod;
                // GetRawMessageBinding.singleton is assigned after Method. Both must be in place
                // before the aspect runs, because the aspect may read either of them.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GetRawMessageBinding.singleton;
                // Execution of the operation happens inside this call; the lines after it only
                // pass the result on.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect80.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Generates an import declaration report through ProxyAspect81. Import and export reports
        /// use separate aspects, separate bindings and separate declaration identifiers, even
        /// though their bodies here have the same shape.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663710)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663874)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateImportDeclarationReportResponse GenerateImportDeclarationReport(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateImportDeclarationReportRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateImportDeclarationReportResponse result;
                // The report request is carried as Arg0 of an Arguments object typed to
                // GenerateImportDeclarationReportRequest.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateImportDeclarationReportResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateImportDeclarationReportResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateImportDeclarationReportRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391778L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GenerateImportDeclarationReportMethod;
                // This binding is specific to the import report. Pointing it at the export binding
                // would send import requests to the export body.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GenerateImportDeclarationReportBinding.singleton;
                // ProxyAspect81 receives the fully prepared arguments object and is responsible
                // for producing the report response.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect81.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Generates an export declaration report through ProxyAspect82, mirroring the import
        /// report method just above.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663711)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663877)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateExportDeclarationReportResponse GenerateExportDeclarationReport(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateExportDeclarationReportRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateExportDeclarationReportResponse result;
                // A new arguments object is created per export call, so two reports generated at
                // once keep separate requests and results.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateExportDeclarationReportResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateExportDeclarationReportResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GenerateExportDeclarationReportRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391779L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GenerateExportDeclarationReportMethod;
                // GenerateExportDeclarationReportBinding.singleton is the route from the aspect
                // back to the export body.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GenerateExportDeclarationReportBinding.singleton;
                // If ProxyAspect82 throws, the empty finally runs and the exception continues to
                // the caller.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect82.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Gets report information through ProxyAspect83. Unlike most methods here, the parameter
        /// is named getReportInformationRequest rather than request, but it is packed the same way.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663712)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663880)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetReportInformationResponse GetReportInformation(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetReportInformationRequest getReportInformationRequest)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetReportInformationResponse result;
                // getReportInformationRequest becomes Arg0; the parameter name plays no part in
                // how the aspect or binding reads it.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetReportInformationResponse> methodInterceptionArgsImpl=new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetReportInformationResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetReportInformationRequest>() { Arg0 = getReportInformationRequest });
                (methodInterceptionArgsImpl).DeclarationIdentifier=new PostSharp.Reflection.DeclarationIdentifier(8093356121119391780L);
                (methodInterceptionArgsImpl).Method=PostSharp.ImplementationDetails.CdsProxyBindings.GetReportInformationMethod;
                // GetReportInformationBinding.singleton is shared by every call of this method and
                // carries no per-call data. That data sits only in methodInterceptionArgsImpl.
                methodInterceptionArgsImpl.TypedBinding=CdsDeclarationServiceProxy.GetReportInformationBinding.singleton;
                // The report information exists only after this call returns, and only if
                // ProxyAspect83 leaves a return value behind.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect83.OnInvoke(methodInterceptionArgsImpl);
                result=methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Lists declarations not linked to a job through ProxyAspect84. The parameter is named
        /// getDeclarationsNotLinkedToJobRequest and is handled like every other request.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663713)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663883)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationsNotLinkedToJobResponse GetDeclarationsNotLinkedToJob(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationsNotLinkedToJobRequest getDeclarationsNotLinkedToJobRequest)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationsNotLinkedToJobResponse result;
                // The request object is passed through without validation, so a null request
                // reaches the aspect and binding as a null Arg0.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationsNotLinkedToJobResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationsNotLinkedToJobResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationsNotLinkedToJobRequest>() { Arg0 = getDeclarationsNotLinkedToJobRequest });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391781L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GetDeclarationsNotLinkedToJobMethod;
                // The binding type name matches the operation here, so the pairing between this
                // method and its binding is direct.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GetDeclarationsNotLinkedToJobBinding.singleton;
                // Filtering out declarations that are linked to a job is not done in this method;
                // it happens wherever the aspect and binding lead.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect84.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Gets job association information through ProxyAspect85. Here the request and response
        /// types and the binding are named JobAssociationInformation, without the Get prefix the
        /// method has.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663714)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663886)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.JobAssociationInformationResponse GetJobAssociationInformation(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.JobAssociationInformationRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.JobAssociationInformationResponse result;
                // The arguments object is typed on JobAssociationInformationResponse, the same
                // type the method returns.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.JobAssociationInformationResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.JobAssociationInformationResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.JobAssociationInformationRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391782L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GetJobAssociationInformationMethod;
                // JobAssociationInformationBinding.singleton is the binding for this method even
                // though its name differs from the method name. A rename of either has to keep the
                // two paired.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.JobAssociationInformationBinding.singleton;
                // ProxyAspect85 decides how the association data is produced; the proxy only hands
                // over the request and takes back the result.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect85.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Gets the maximum allowed number of declaration items through ProxyAspect86. The method
        /// name includes Declaration, while its request, response and binding types do not.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663715)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663889)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetMaximumNumberOfItemsAllowedResponse GetMaximumNumberOfDeclarationItemsAllowed(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetMaximumNumberOfItemsAllowedRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetMaximumNumberOfItemsAllowedResponse result;
                // The request is carried unchanged; any limit value comes from the response the
                // aspect returns, not from code in this method.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetMaximumNumberOfItemsAllowedResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetMaximumNumberOfItemsAllowedResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetMaximumNumberOfItemsAllowedRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391783L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GetMaximumNumberOfDeclarationItemsAllowedMethod;
                // The binding is named GetMaximumNumberOfItemsAllowedBinding, while Method refers
                // to GetMaximumNumberOfDeclarationItemsAllowedMethod. Both belong to this one
                // operation.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GetMaximumNumberOfItemsAllowedBinding.singleton;
                // The count is not computed or cached here, so every call goes through
                // ProxyAspect86 again.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect86.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Gets a CDS declaration's state through ProxyAspect87. A new arguments object is built
        /// per call, so no state from an earlier call is reused.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663716)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663892)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationStateResponse GetCdsDeclarationState(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationStateRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationStateResponse result;
                // The response type GetCdsDeclarationStateResponse fixes what TypedReturnValue
                // holds when the method returns.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationStateResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationStateResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationStateRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391784L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GetCdsDeclarationStateMethod;
                // GetCdsDeclarationStateBinding.singleton must be set before the aspect runs, as
                // in every method here.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GetCdsDeclarationStateBinding.singleton;
                // The declaration state is produced during this call, and only if the aspect and
                // binding produce it.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect87.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Saves a declaration notification message through ProxyAspect88 and returns the aspect's
        /// save response.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663717)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663895)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageResponse SaveDeclarationNotificationMessage(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageResponse result;
                // The notification request becomes Arg0. The proxy keeps no copy of it after the
                // call returns.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391785L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.SaveDeclarationNotificationMessageMethod;
                // SaveDeclarationNotificationMessageBinding.singleton links this interception to
                // the save body for notification messages.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.SaveDeclarationNotificationMessageBinding.singleton;
                // Whether the message is actually stored depends on ProxyAspect88 proceeding
                // through the binding.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect88.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Pulls declaration errors out of a message through ProxyAspect89. The parameter is named
        /// getDeclarationErrorsFromMessageRequest and is packed as Arg0 like the others.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663718)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663898)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageResponse GetDeclarationErrorsFromMessage(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageRequest getDeclarationErrorsFromMessageRequest)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageResponse result;
                // A new arguments object keeps this error-extraction request separate from any
                // other call running at the same time.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageRequest>() { Arg0 = getDeclarationErrorsFromMessageRequest });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391786L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GetDeclarationErrorsFromMessageMethod;
                // The binding type name matches the operation, so the method and its body are
                // directly paired.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GetDeclarationErrorsFromMessageBinding.singleton;
                // Errors are not parsed here; the response is whatever ProxyAspect89 returns
                // through the binding.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect89.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Gets CDS declaration templates through ProxyAspect90. The request, response and binding
        /// use the name GetCdsDeclarationTemplateInformation, while Method refers to
        /// GetCdsDeclarationTemplatesMethod.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663719)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663901)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationTemplateInformationResponse GetCdsDeclarationTemplates(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationTemplateInformationRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationTemplateInformationResponse result;
                // The response type is GetCdsDeclarationTemplateInformationResponse, which is what
                // TypedReturnValue holds after the aspect runs.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationTemplateInformationResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationTemplateInformationResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationTemplateInformationRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391787L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.GetCdsDeclarationTemplatesMethod;
                // This binding has to stay paired with this method; its name follows the request
                // type rather than the method name.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.GetCdsDeclarationTemplateInformationBinding.singleton;
                // ProxyAspect90 is invoked once per call, so no template list is kept on the proxy
                // between calls.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect90.OnInvoke(methodInterceptionArgsImpl);
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Saves a CDS declaration template through ProxyAspect91, the last aspect used in this
        /// class. The request type is SaveDeclarationTemplateRequest, while the response and
        /// binding use the name SaveDeclarationTemplateResult.
        /// </summary>
        [PostSharp.Aspects.Internals.DebuggerTargetMethodAttribute(100663720)]
        [PostSharp.Aspects.Internals.DebuggerBindingMethodAttribute(100663904)]
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationTemplateResultResponse SaveCdsDeclarationTemplate(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationTemplateRequest request)
        {
            try
            {
                CdsDeclarationServiceProxy instance = this;
                CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationTemplateResultResponse result;
                // The arguments object is typed on SaveDeclarationTemplateResultResponse, so the
                // save result needs no conversion before it is returned.
                PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationTemplateResultResponse> methodInterceptionArgsImpl = new PostSharp.Aspects.Internals.MethodInterceptionArgsImpl<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationTemplateResultResponse>(instance, new PostSharp.Aspects.Internals.Arguments<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationTemplateRequest>() { Arg0 = request });
                (methodInterceptionArgsImpl).DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121119391788L);
                (methodInterceptionArgsImpl).Method = PostSharp.ImplementationDetails.CdsProxyBindings.SaveCdsDeclarationTemplateMethod;
                // SaveDeclarationTemplateResultBinding.singleton is the route to the
                // template-saving body and is shared by every call of this method.
                methodInterceptionArgsImpl.TypedBinding = CdsDeclarationServiceProxy.SaveDeclarationTemplateResultBinding.singleton;
                // Saving only happens if ProxyAspect91 proceeds through the binding; this method
                // does no persistence of its own.
                PostSharp.ImplementationDetails.CdsProxyBindings.ProxyAspect91.OnInvoke(methodInterceptionArgsImpl);
                // The value read here is the one left by the aspect after OnInvoke, passed back to
                // the caller without any checks.
                result = methodInterceptionArgsImpl.TypedReturnValue;
                return result;
            }
            finally
            {
            }
        }
    }
}
