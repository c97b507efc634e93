/*
 * Exposes fifteen transportation-service operations on the proxy, and each one is routed through a
 * PostSharp method-interception aspect instead of running its own body directly. Every method
 * wraps its single request in an Arguments<T> and builds a per-call MethodInterceptionArgsImpl
 * tied to this proxy. It then fills in a declaration identifier, a cached MethodBase and a
 * singleton binding, and hands the whole object to the aspect cached for that operation in
 * ProxyAspectCache2. The aspect decides whether and how the real operation runs, and the method
 * returns whatever typed value the aspect leaves behind.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
    using PostSharp.Aspects;
    using PostSharp.Aspects.Internals;
    using PostSharp.ImplementationDetails;
    using PostSharp.Reflection;

    public partial class TransportationServiceProxy : ITransportationService
    {
        /// <summary>
        /// Shows the pattern every method in this class repeats: package the request, describe the
        /// call, let the cached aspect run it, and return the value the aspect produced. When
        /// adding an operation, each of the five settings must point at that operation's own cache
        /// entries and binding, or the aspect will run a different operation's logic.
        /// </summary>
        public DeleteBarcodeLabelResponse DeleteBarcodeLabel(DeleteBarcodeLabelRequest request)
        {
            // Captures the current instance, so the interception args, and through them the
            // binding, act on this same proxy object.
            TransportationServiceProxy proxy = this;
            // The request is the operation's only parameter, so it occupies Arg0. Whatever Arg0
            // holds when the aspect proceeds is what reaches the operation, which means an aspect
            // can inspect or replace the request first.
            Arguments<DeleteBarcodeLabelRequest> arguments1 = new Arguments<DeleteBarcodeLabelRequest>();
            arguments1.Arg0 = request;
            // A fresh args object is built on every call, so concurrent calls on one proxy never
            // share argument or return-value state. Only the cached aspect, method handle and
            // binding are shared.
            MethodInterceptionArgsImpl<DeleteBarcodeLabelResponse> impl = new MethodInterceptionArgsImpl<DeleteBarcodeLabelResponse>(proxy, arguments1);
            // Each operation in this class passes its own distinct identifier value. The values do
            // not follow the order of the methods in the class, so none can be derived from a
            // neighbouring method.
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685535L);
            // Method and TypedBinding have to be assigned before OnInvoke below, because the
            // aspect reads the method handle and proceeds through the binding.
            impl.Method = ProxyAspectCache2.DeleteBarcodeLabelMethod;
            impl.TypedBinding = DeleteBarcodeLabelBinding.singleton;
            // Control passes entirely to the aspect here. This method has no catch, so any
            // exception thrown by the aspect or by the operation it proceeds to reaches the caller
            // unchanged.
            ProxyAspectCache2.DeleteBarcodeLabelAspect.OnInvoke(impl);
            // Returns what the aspect left in the typed return slot. If the aspect neither
            // proceeds nor sets a value, the caller gets that slot's default.
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Follows the same packaging and hand-off as DeleteBarcodeLabel, using the
        /// security-declaration read entries of ProxyAspectCache2 and their matching binding.
        /// </summary>
        public GetConsignmentSecurityDeclarationResponse GetConsignmentSecurityDeclaration(GetConsignmentSecurityDeclarationRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<GetConsignmentSecurityDeclarationRequest> arguments1 = new Arguments<GetConsignmentSecurityDeclarationRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<GetConsignmentSecurityDeclarationResponse> impl = new MethodInterceptionArgsImpl<GetConsignmentSecurityDeclarationResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685540L);
            impl.Method = ProxyAspectCache2.GetConsignmentSecurityDeclarationMethod;
            impl.TypedBinding = GetConsignmentSecurityDeclarationBinding.singleton;
            // The response comes only from the interception args, so any result shaping done by
            // the aspect is what the caller sees.
            ProxyAspectCache2.GetConsignmentSecurityDeclarationAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Deletion is intercepted like every other operation here. This proxy method does no
        /// checks of its own on the request before handing it to the aspect.
        /// </summary>
        public DeleteConsignmentSecurityDeclarationResponse DeleteConsignmentSecurityDeclaration(DeleteConsignmentSecurityDeclarationRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<DeleteConsignmentSecurityDeclarationRequest> arguments1 = new Arguments<DeleteConsignmentSecurityDeclarationRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<DeleteConsignmentSecurityDeclarationResponse> impl = new MethodInterceptionArgsImpl<DeleteConsignmentSecurityDeclarationResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685541L);
            impl.Method = ProxyAspectCache2.DeleteConsignmentSecurityDeclarationMethod;
            impl.TypedBinding = DeleteConsignmentSecurityDeclarationBinding.singleton;
            // Any failure from the deletion surfaces as an exception from this call, because
            // nothing here catches it.
            ProxyAspectCache2.DeleteConsignmentSecurityDeclarationAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Generation goes through the same single-argument interception path. The response type is
        /// fixed by the args object's generic parameter, so the aspect must set a value of that
        /// type.
        /// </summary>
        public GenerateConsignmentSecurityDeclarationResponse GenerateConsignmentSecurityDeclaration(GenerateConsignmentSecurityDeclarationRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<GenerateConsignmentSecurityDeclarationRequest> arguments1 = new Arguments<GenerateConsignmentSecurityDeclarationRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<GenerateConsignmentSecurityDeclarationResponse> impl = new MethodInterceptionArgsImpl<GenerateConsignmentSecurityDeclarationResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685544L);
            impl.Method = ProxyAspectCache2.GenerateConsignmentSecurityDeclarationMethod;
            impl.TypedBinding = GenerateConsignmentSecurityDeclarationBinding.singleton;
            ProxyAspectCache2.GenerateConsignmentSecurityDeclarationAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Reads site configuration through the aspect cached for this operation. The binding
        /// singleton ties the call to this specific operation and no other.
        /// </summary>
        public GetConsignmentSecurityDeclarationSiteConfigurationResponse GetConsignmentSecurityDeclarationSiteConfiguration(GetConsignmentSecurityDeclarationSiteConfigurationRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<GetConsignmentSecurityDeclarationSiteConfigurationRequest> arguments1 = new Arguments<GetConsignmentSecurityDeclarationSiteConfigurationRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<GetConsignmentSecurityDeclarationSiteConfigurationResponse> impl = new MethodInterceptionArgsImpl<GetConsignmentSecurityDeclarationSiteConfigurationResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685542L);
            impl.Method = ProxyAspectCache2.GetConsignmentSecurityDeclarationSiteConfigurationMethod;
            impl.TypedBinding = GetConsignmentSecurityDeclarationSiteConfigurationBinding.singleton;
            ProxyAspectCache2.GetConsignmentSecurityDeclarationSiteConfigurationAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Printing follows the same pattern; the method itself performs no I/O and relies on the
        /// binding to reach the operation.
        /// </summary>
        public PrintConsignmentSecurityDeclarationResponse PrintConsignmentSecurityDeclaration(PrintConsignmentSecurityDeclarationRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<PrintConsignmentSecurityDeclarationRequest> arguments1 = new Arguments<PrintConsignmentSecurityDeclarationRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<PrintConsignmentSecurityDeclarationResponse> impl = new MethodInterceptionArgsImpl<PrintConsignmentSecurityDeclarationResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685543L);
            impl.Method = ProxyAspectCache2.PrintConsignmentSecurityDeclarationMethod;
            impl.TypedBinding = PrintConsignmentSecurityDeclarationBinding.singleton;
            ProxyAspectCache2.PrintConsignmentSecurityDeclarationAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Saving a security declaration is intercepted like the other operations. Its identifier
        /// and cache entries belong to it alone, even though its body matches the others line for
        /// line.
        /// </summary>
        public SaveConsignmentSecurityDeclarationResponse SaveConsignmentSecurityDeclaration(SaveConsignmentSecurityDeclarationRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<SaveConsignmentSecurityDeclarationRequest> arguments1 = new Arguments<SaveConsignmentSecurityDeclarationRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<SaveConsignmentSecurityDeclarationResponse> impl = new MethodInterceptionArgsImpl<SaveConsignmentSecurityDeclarationResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685539L);
            impl.Method = ProxyAspectCache2.SaveConsignmentSecurityDeclarationMethod;
            impl.TypedBinding = SaveConsignmentSecurityDeclarationBinding.singleton;
            ProxyAspectCache2.SaveConsignmentSecurityDeclarationAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Freight status saving shares nothing per call with GetFreightStatusUpdate further down;
        /// each has its own aspect, method handle and binding.
        /// </summary>
        public SaveFreightStatusUpdateResponse SaveFreightStatusUpdate(SaveFreightStatusUpdateRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<SaveFreightStatusUpdateRequest> arguments1 = new Arguments<SaveFreightStatusUpdateRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<SaveFreightStatusUpdateResponse> impl = new MethodInterceptionArgsImpl<SaveFreightStatusUpdateResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685538L);
            impl.Method = ProxyAspectCache2.SaveFreightStatusUpdateMethod;
            impl.TypedBinding = SaveFreightStatusUpdateBinding.singleton;
            ProxyAspectCache2.SaveFreightStatusUpdateAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Sends an FWB message through the interception path. What actually gets sent is whatever
        /// Arg0 holds at the moment the aspect proceeds.
        /// </summary>
        public SendFwbMessageResponse SendFwbMessage(SendFwbMessageRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<SendFwbMessageRequest> arguments1 = new Arguments<SendFwbMessageRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<SendFwbMessageResponse> impl = new MethodInterceptionArgsImpl<SendFwbMessageResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685537L);
            impl.Method = ProxyAspectCache2.SendFwbMessageMethod;
            impl.TypedBinding = SendFwbMessageBinding.singleton;
            ProxyAspectCache2.SendFwbMessageAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Updates FWB status via the cached aspect. The response object is whatever the aspect
        /// leaves in the typed return slot.
        /// </summary>
        public UpdateFwbStatusResponse UpdateFwbStatus(UpdateFwbStatusRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<UpdateFwbStatusRequest> arguments1 = new Arguments<UpdateFwbStatusRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<UpdateFwbStatusResponse> impl = new MethodInterceptionArgsImpl<UpdateFwbStatusResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685536L);
            impl.Method = ProxyAspectCache2.UpdateFwbStatusMethod;
            impl.TypedBinding = UpdateFwbStatusBinding.singleton;
            ProxyAspectCache2.UpdateFwbStatusAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Retrieves a consolidation ocean document through the cached aspect for this operation,
        /// with the same per-call args lifetime as the other methods.
        /// </summary>
        public GetConsolidationOceanDocumentResponse GetConsolidationOceanDocument(GetConsolidationOceanDocumentRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<GetConsolidationOceanDocumentRequest> arguments1 = new Arguments<GetConsolidationOceanDocumentRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<GetConsolidationOceanDocumentResponse> impl = new MethodInterceptionArgsImpl<GetConsolidationOceanDocumentResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685549L);
            impl.Method = ProxyAspectCache2.GetConsolidationOceanDocumentMethod;
            impl.TypedBinding = GetConsolidationOceanDocumentBinding.singleton;
            ProxyAspectCache2.GetConsolidationOceanDocumentAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Reads enterprise air waybill configuration through its own aspect and binding. Changing
        /// the binding line here would send the call to a different operation.
        /// </summary>
        public GetEnterpriseAirWaybillConfigurationResponse GetEnterpriseAirWaybillConfiguration(GetEnterpriseAirWaybillConfigurationRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<GetEnterpriseAirWaybillConfigurationRequest> arguments1 = new Arguments<GetEnterpriseAirWaybillConfigurationRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<GetEnterpriseAirWaybillConfigurationResponse> impl = new MethodInterceptionArgsImpl<GetEnterpriseAirWaybillConfigurationResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685546L);
            impl.Method = ProxyAspectCache2.GetEnterpriseAirWaybillConfigurationMethod;
            impl.TypedBinding = GetEnterpriseAirWaybillConfigurationBinding.singleton;
            ProxyAspectCache2.GetEnterpriseAirWaybillConfigurationAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Read counterpart of SaveFreightStatusUpdate, intercepted separately with its own
        /// identifier and cache entries.
        /// </summary>
        public GetFreightStatusUpdateResponse GetFreightStatusUpdate(GetFreightStatusUpdateRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<GetFreightStatusUpdateRequest> arguments1 = new Arguments<GetFreightStatusUpdateRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<GetFreightStatusUpdateResponse> impl = new MethodInterceptionArgsImpl<GetFreightStatusUpdateResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685545L);
            impl.Method = ProxyAspectCache2.GetFreightStatusUpdateMethod;
            impl.TypedBinding = GetFreightStatusUpdateBinding.singleton;
            ProxyAspectCache2.GetFreightStatusUpdateAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Fetches a shipment house ocean document. The request and response types match the
        /// binding's singleton, which exists once for every caller.
        /// </summary>
        public GetShipmentHouseOceanDocumentResponse GetShipmentHouseOceanDocument(GetShipmentHouseOceanDocumentRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<GetShipmentHouseOceanDocumentRequest> arguments1 = new Arguments<GetShipmentHouseOceanDocumentRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<GetShipmentHouseOceanDocumentResponse> impl = new MethodInterceptionArgsImpl<GetShipmentHouseOceanDocumentResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685548L);
            impl.Method = ProxyAspectCache2.GetShipmentHouseOceanDocumentMethod;
            impl.TypedBinding = GetShipmentHouseOceanDocumentBinding.singleton;
            ProxyAspectCache2.GetShipmentHouseOceanDocumentAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }

        /// <summary>
        /// Fetches a shipment master ocean document through the same steps. The args object must be
        /// fully populated before OnInvoke, exactly as in every method above.
        /// </summary>
        public GetShipmentMasterOceanDocumentResponse GetShipmentMasterOceanDocument(GetShipmentMasterOceanDocumentRequest request)
        {
            TransportationServiceProxy proxy = this;
            Arguments<GetShipmentMasterOceanDocumentRequest> arguments1 = new Arguments<GetShipmentMasterOceanDocumentRequest>();
            arguments1.Arg0 = request;
            MethodInterceptionArgsImpl<GetShipmentMasterOceanDocumentResponse> impl = new MethodInterceptionArgsImpl<GetShipmentMasterOceanDocumentResponse>(proxy, arguments1);
            impl.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685547L);
            impl.Method = ProxyAspectCache2.GetShipmentMasterOceanDocumentMethod;
            impl.TypedBinding = GetShipmentMasterOceanDocumentBinding.singleton;
            ProxyAspectCache2.GetShipmentMasterOceanDocumentAspect.OnInvoke(impl);
            return impl.TypedReturnValue;
        }
    }
}
