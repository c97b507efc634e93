/*
 * Implements ITransportationService operations by running every call through a PostSharp
 * method-interception aspect. Each public method wraps its request in a one-slot Arguments object
 * and builds a MethodInterceptionArgsImpl around this proxy. It then attaches a per-method
 * identifier, the method descriptor and aspect held as ProxyAspectCache2 members, and a binding,
 * calls the aspect's OnInvoke and returns TypedReturnValue. When the aspect proceeds, the
 * binding's Invoke casts the instance and arguments back to the proxy and request types and calls
 * a private forwarder that reaches the service through ServiceChannel. Bindings are stateless
 * nested classes with one shared static instance, so the request and response types must agree
 * across the public method, its binding and its forwarder.
 */
using CYRETIX.Sequoia.Service.Contracts;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using PostSharp.Aspects.Internals;
using PostSharp.ImplementationDetails;
using PostSharp.Reflection;
using System.ServiceProcess;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	public partial class TransportationServiceProxy : ITransportationService
	{
		/// <summary>
		/// None of the public operations here calls a forwarder directly. Each builds the
		/// interception by hand, so the aspect's OnInvoke sees every call first.
		/// </summary>
		public BuildCollectionNoteResponse BuildCollectionNote(BuildCollectionNoteRequest request)
		{
			// Trace: BuildCollectionNote(r) stores r as Arg0. The binding's later cast back to
			// Arguments<BuildCollectionNoteRequest> succeeds only if the type argument here is the
			// one the binding expects.
			var arguments = new Arguments<BuildCollectionNoteRequest> { Arg0 = request };
			// The args object carries this proxy as the instance. The binding's Invoke therefore
			// receives this same proxy and calls the private forwarder on it.
			var args = new MethodInterceptionArgsImpl<BuildCollectionNoteResponse>(this, arguments);
			// Every public method here passes its own constant. The values run one after another
			// in the order the methods appear, from BuildCollectionNote to GetBarcodeLabel.
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685520L);
			// The method descriptor and the aspect instance both come from ProxyAspectCache2
			// members named after the operation, so each operation uses its own pair.
			args.Method = ProxyAspectCache2.BuildCollectionNoteMethod;
			// The binding has to be set before OnInvoke is called. If the aspect proceeds,
			// PostSharp runs this binding's Invoke to do the actual work.
			args.TypedBinding = BuildCollectionNoteBinding.singleton;
			// Control passes to the aspect. Inside OnInvoke the aspect may proceed through the
			// binding, set a return value itself or throw, so whether the service is reached is
			// decided there.
			ProxyAspectCache2.BuildCollectionNoteAspect.OnInvoke(args);
			// TypedReturnValue holds whatever the aspect or the binding left in it. If neither set
			// it, the caller gets the default value of the response type.
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Same sequence as BuildCollectionNote, with the delivery note types and the next
		/// identifier in the run.
		/// </summary>
		public BuildDeliveryNoteResponse BuildDeliveryNote(BuildDeliveryNoteRequest request)
		{
			var arguments = new Arguments<BuildDeliveryNoteRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<BuildDeliveryNoteResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685521L);
			args.Method = ProxyAspectCache2.BuildDeliveryNoteMethod;
			args.TypedBinding = BuildDeliveryNoteBinding.singleton;
			ProxyAspectCache2.BuildDeliveryNoteAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// SaveAirWaybill and the air waybill methods after it share this pattern. Only the types,
		/// the identifier, the ProxyAspectCache2 members and the binding differ.
		/// </summary>
		public SaveAirWaybillResponse SaveAirWaybill(SaveAirWaybillRequest request)
		{
			var arguments = new Arguments<SaveAirWaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<SaveAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685522L);
			args.Method = ProxyAspectCache2.SaveAirWaybillMethod;
			args.TypedBinding = SaveAirWaybillBinding.singleton;
			ProxyAspectCache2.SaveAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Get follows save with the next identifier. Like every method here, its result is
		/// whatever TypedReturnValue holds after OnInvoke.
		/// </summary>
		public GetAirWaybillResponse GetAirWaybill(GetAirWaybillRequest request)
		{
			var arguments = new Arguments<GetAirWaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685523L);
			args.Method = ProxyAspectCache2.GetAirWaybillMethod;
			args.TypedBinding = GetAirWaybillBinding.singleton;
			ProxyAspectCache2.GetAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// The request type is DeleteAirwaybillRequest, with a lowercase b, while the response and
		/// the members use DeleteAirWaybill. The Arguments type argument must keep that exact
		/// request type.
		/// </summary>
		public DeleteAirWaybillResponse DeleteAirWaybill(DeleteAirwaybillRequest request)
		{
			var arguments = new Arguments<DeleteAirwaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<DeleteAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685524L);
			args.Method = ProxyAspectCache2.DeleteAirWaybillMethod;
			args.TypedBinding = DeleteAirWaybillBinding.singleton;
			ProxyAspectCache2.DeleteAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// If the aspect proceeds, this call ends in InvokeGetIataOtherChargeCodeMaintenance by way
		/// of GetIataOtherChargeCodeMaintenanceBinding.
		/// </summary>
		public GetIataOtherChargeCodeMaintenanceResponse GetIataOtherChargeCodeMaintenance(GetIataOtherChargeCodeMaintenanceRequest request)
		{
			var arguments = new Arguments<GetIataOtherChargeCodeMaintenanceRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetIataOtherChargeCodeMaintenanceResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685525L);
			args.Method = ProxyAspectCache2.GetIataOtherChargeCodeMaintenanceMethod;
			args.TypedBinding = GetIataOtherChargeCodeMaintenanceBinding.singleton;
			ProxyAspectCache2.GetIataOtherChargeCodeMaintenanceAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// If the aspect proceeds, this call reaches InvokeCreateIataOtherChargeCodeMaintenance
		/// through CreateIataOtherChargeCodeMaintenanceBinding.
		/// </summary>
		public CreateIataOtherChargeCodeMaintenanceResponse CreateIataOtherChargeCodeMaintenance(CreateIataOtherChargeCodeMaintenanceRequest request)
		{
			var arguments = new Arguments<CreateIataOtherChargeCodeMaintenanceRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<CreateIataOtherChargeCodeMaintenanceResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685526L);
			args.Method = ProxyAspectCache2.CreateIataOtherChargeCodeMaintenanceMethod;
			args.TypedBinding = CreateIataOtherChargeCodeMaintenanceBinding.singleton;
			ProxyAspectCache2.CreateIataOtherChargeCodeMaintenanceAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Update follows create with the next identifier. Its binding casts to
		/// Arguments&lt;UpdateIataOtherChargeCodeMaintenanceRequest&gt;, the same type built here.
		/// </summary>
		public UpdateIataOtherChargeCodeMaintenanceResponse UpdateIataOtherChargeCodeMaintenance(UpdateIataOtherChargeCodeMaintenanceRequest request)
		{
			var arguments = new Arguments<UpdateIataOtherChargeCodeMaintenanceRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<UpdateIataOtherChargeCodeMaintenanceResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685527L);
			args.Method = ProxyAspectCache2.UpdateIataOtherChargeCodeMaintenanceMethod;
			args.TypedBinding = UpdateIataOtherChargeCodeMaintenanceBinding.singleton;
			ProxyAspectCache2.UpdateIataOtherChargeCodeMaintenanceAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Deletes a maintenance record. As in every method here, the response comes back only
		/// through TypedReturnValue.
		/// </summary>
		public DeleteIataOtherChargeCodeMaintenanceResponse DeleteIataOtherChargeCodeMaintenance(DeleteIataOtherChargeCodeMaintenanceRequest request)
		{
			var arguments = new Arguments<DeleteIataOtherChargeCodeMaintenanceRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<DeleteIataOtherChargeCodeMaintenanceResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685528L);
			args.Method = ProxyAspectCache2.DeleteIataOtherChargeCodeMaintenanceMethod;
			args.TypedBinding = DeleteIataOtherChargeCodeMaintenanceBinding.singleton;
			ProxyAspectCache2.DeleteIataOtherChargeCodeMaintenanceAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Summaries use their own request and response types, not the maintenance ones, and their
		/// own aspect and binding.
		/// </summary>
		public GetIataOtherChargeCodeSummariesResponse GetIataOtherChargeCodeSummaries(GetIataOtherChargeCodeSummariesRequest request)
		{
			var arguments = new Arguments<GetIataOtherChargeCodeSummariesRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetIataOtherChargeCodeSummariesResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685529L);
			args.Method = ProxyAspectCache2.GetIataOtherChargeCodeSummariesMethod;
			args.TypedBinding = GetIataOtherChargeCodeSummariesBinding.singleton;
			ProxyAspectCache2.GetIataOtherChargeCodeSummariesAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// The print, generate and terms methods for air waybills end in InvokePrintAirWaybill,
		/// InvokeGenerateAirWaybill and InvokeGetAirWaybillTerms.
		/// </summary>
		public PrintAirWaybillResponse PrintAirWaybill(PrintAirWaybillRequest request)
		{
			var arguments = new Arguments<PrintAirWaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<PrintAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685530L);
			args.Method = ProxyAspectCache2.PrintAirWaybillMethod;
			args.TypedBinding = PrintAirWaybillBinding.singleton;
			ProxyAspectCache2.PrintAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// GenerateAirWaybillBinding sits in the AirWaybill region further down, together with the
		/// print and terms bindings.
		/// </summary>
		public GenerateAirWaybillResponse GenerateAirWaybill(GenerateAirWaybillRequest request)
		{
			var arguments = new Arguments<GenerateAirWaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GenerateAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685531L);
			args.Method = ProxyAspectCache2.GenerateAirWaybillMethod;
			args.TypedBinding = GenerateAirWaybillBinding.singleton;
			ProxyAspectCache2.GenerateAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Even a read of terms passes a GetAirWaybillTermsRequest in the single Arguments slot,
		/// because every operation here takes exactly one request object.
		/// </summary>
		public GetAirWaybillTermsResponse GetAirWaybillTerms(GetAirWaybillTermsRequest request)
		{
			var arguments = new Arguments<GetAirWaybillTermsRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetAirWaybillTermsResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685532L);
			args.Method = ProxyAspectCache2.GetAirWaybillTermsMethod;
			args.TypedBinding = GetAirWaybillTermsBinding.singleton;
			ProxyAspectCache2.GetAirWaybillTermsAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// Saving and getting barcode labels are the last two public methods. Their bindings are in
		/// the BarcodeLabel region.
		/// </summary>
		public SaveBarcodeLabelResponse SaveBarcodeLabel(SaveBarcodeLabelRequest request)
		{
			var arguments = new Arguments<SaveBarcodeLabelRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<SaveBarcodeLabelResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685533L);
			args.Method = ProxyAspectCache2.SaveBarcodeLabelMethod;
			args.TypedBinding = SaveBarcodeLabelBinding.singleton;
			ProxyAspectCache2.SaveBarcodeLabelAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		/// <summary>
		/// GetBarcodeLabel carries the highest identifier in the run and ends in
		/// InvokeGetBarcodeLabel.
		/// </summary>
		public GetBarcodeLabelResponse GetBarcodeLabel(GetBarcodeLabelRequest request)
		{
			var arguments = new Arguments<GetBarcodeLabelRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetBarcodeLabelResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685534L);
			args.Method = ProxyAspectCache2.GetBarcodeLabelMethod;
			args.TypedBinding = GetBarcodeLabelBinding.singleton;
			ProxyAspectCache2.GetBarcodeLabelAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

        #region Iata OtherChargeCode Maintenance

        [DebuggerAspectGeneratedCode]
        private sealed partial class GetIataOtherChargeCodeMaintenanceBinding : MethodBinding<GetIataOtherChargeCodeMaintenanceResponse>
        {
            /// <summary>
            /// PostSharp calls Invoke when the aspect proceeds, passing the instance and arguments
            /// taken from the interception args. Invoke casts them back to the concrete proxy and
            /// request types and calls the private forwarder. A mismatched type in either cast
            /// throws InvalidCastException before any service call is made.
            /// </summary>
            public override GetIataOtherChargeCodeMaintenanceResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                // The instance is the proxy that built the args in the public method, so the
                // forwarder runs on that same object.
                var proxy = (TransportationServiceProxy)instance;
                // Arguments<T> holds the request in Arg0. This cast relies on the public method
                // having used exactly GetIataOtherChargeCodeMaintenanceRequest as T.
                var args = (Arguments<GetIataOtherChargeCodeMaintenanceRequest>)arguments;
                // The forwarder's response is returned to PostSharp, which puts it in
                // TypedReturnValue for the public method to return.
                return proxy.InvokeGetIataOtherChargeCodeMaintenance(args.Arg0);
            }
        }

        /// <summary>
        /// The class has no instance fields, only a private constructor and one static instance, so
        /// the same object serves every call on every proxy.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class CreateIataOtherChargeCodeMaintenanceBinding : MethodBinding<CreateIataOtherChargeCodeMaintenanceResponse>
        {
            /// <summary>
            /// A private constructor of a nested class is accessible only inside that class. The
            /// static field below is therefore the only instance.
            /// </summary>
            private CreateIataOtherChargeCodeMaintenanceBinding()
            {
            }

            /// <summary>
            /// Set once by the static field initializer. CreateIataOtherChargeCodeMaintenance
            /// assigns it as the args' TypedBinding.
            /// </summary>
            public static CreateIataOtherChargeCodeMaintenanceBinding singleton = new CreateIataOtherChargeCodeMaintenanceBinding();

            /// <summary>
            /// Trace: a create request r goes in as Arg0 and comes back out here as args.Arg0. It
            /// is passed to InvokeCreateIataOtherChargeCodeMaintenance, whose response becomes the
            /// public method's result.
            /// </summary>
            public override CreateIataOtherChargeCodeMaintenanceResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<CreateIataOtherChargeCodeMaintenanceRequest>)arguments;
                return proxy.InvokeCreateIataOtherChargeCodeMaintenance(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class UpdateIataOtherChargeCodeMaintenanceBinding : MethodBinding<UpdateIataOtherChargeCodeMaintenanceResponse>
        {
            /// <summary>
            /// Same pattern as the create binding; only the request and response types and the
            /// forwarder differ.
            /// </summary>
            private UpdateIataOtherChargeCodeMaintenanceBinding()
            {
            }

            public static UpdateIataOtherChargeCodeMaintenanceBinding singleton = new UpdateIataOtherChargeCodeMaintenanceBinding();

            /// <summary>
            /// Hands the update request to InvokeUpdateIataOtherChargeCodeMaintenance on the proxy
            /// that made the call.
            /// </summary>
            public override UpdateIataOtherChargeCodeMaintenanceResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<UpdateIataOtherChargeCodeMaintenanceRequest>)arguments;
                return proxy.InvokeUpdateIataOtherChargeCodeMaintenance(args.Arg0);
            }
        }

        /// <summary>
        /// This singleton is the TypedBinding that DeleteIataOtherChargeCodeMaintenance sets.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class DeleteIataOtherChargeCodeMaintenanceBinding : MethodBinding<DeleteIataOtherChargeCodeMaintenanceResponse>
        {
            private DeleteIataOtherChargeCodeMaintenanceBinding()
            {
            }

            public static DeleteIataOtherChargeCodeMaintenanceBinding singleton = new DeleteIataOtherChargeCodeMaintenanceBinding();

            /// <summary>
            /// The delete casts mirror the create and update ones. Copying a binding means changing
            /// the binding class, request type and forwarder names together.
            /// </summary>
            public override DeleteIataOtherChargeCodeMaintenanceResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<DeleteIataOtherChargeCodeMaintenanceRequest>)arguments;
                return proxy.InvokeDeleteIataOtherChargeCodeMaintenance(args.Arg0);
            }
        }

        /// <summary>
        /// Casts to Arguments&lt;GetIataOtherChargeCodeSummariesRequest&gt; and calls
        /// InvokeGetIataOtherChargeCodeSummaries.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class GetIataOtherChargeCodeSummariesBinding : MethodBinding<GetIataOtherChargeCodeSummariesResponse>
        {
            private GetIataOtherChargeCodeSummariesBinding()
            {
            }

            public static GetIataOtherChargeCodeSummariesBinding singleton = new GetIataOtherChargeCodeSummariesBinding();

            /// <summary>
            /// Returns the summaries response unchanged.
            /// </summary>
            public override GetIataOtherChargeCodeSummariesResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GetIataOtherChargeCodeSummariesRequest>)arguments;
                return proxy.InvokeGetIataOtherChargeCodeSummaries(args.Arg0);
            }
        }
        #endregion


        #region AirWaybill Methods

        /// <summary>
        /// The air waybill bindings for print, generate and terms are each tied to one public
        /// method above and to one forwarder.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class PrintAirWaybillBinding : MethodBinding<PrintAirWaybillResponse>
        {
            private PrintAirWaybillBinding()
            {
            }

            public static PrintAirWaybillBinding singleton = new PrintAirWaybillBinding();

            /// <summary>
            /// If the instance passed in is not a TransportationServiceProxy, the cast below throws
            /// before the print request reaches the service.
            /// </summary>
            public override PrintAirWaybillResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<PrintAirWaybillRequest>)arguments;
                return proxy.InvokePrintAirWaybill(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class GenerateAirWaybillBinding : MethodBinding<GenerateAirWaybillResponse>
        {
            private GenerateAirWaybillBinding()
            {
            }

            public static GenerateAirWaybillBinding singleton = new GenerateAirWaybillBinding();

            /// <summary>
            /// Generate passes its request through unchanged. Any exception from the forwarder
            /// propagates out of Invoke to the aspect.
            /// </summary>
            public override GenerateAirWaybillResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GenerateAirWaybillRequest>)arguments;
                return proxy.InvokeGenerateAirWaybill(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class GetAirWaybillTermsBinding : MethodBinding<GetAirWaybillTermsResponse>
        {
            private GetAirWaybillTermsBinding()
            {
            }

            public static GetAirWaybillTermsBinding singleton = new GetAirWaybillTermsBinding();

            /// <summary>
            /// A read of terms, using the same casts and ending in InvokeGetAirWaybillTerms.
            /// </summary>
            public override GetAirWaybillTermsResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GetAirWaybillTermsRequest>)arguments;
                return proxy.InvokeGetAirWaybillTerms(args.Arg0);
            }
        }

        #endregion


        #region BarcodeLabel

        /// <summary>
        /// The barcode label bindings for save, get and delete each have their own static instance.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class SaveBarcodeLabelBinding : MethodBinding<SaveBarcodeLabelResponse>
        {
            private SaveBarcodeLabelBinding()
            {
            }

            public static SaveBarcodeLabelBinding singleton = new SaveBarcodeLabelBinding();

            /// <summary>
            /// SaveBarcodeLabel sets this singleton as its TypedBinding, so an aspect that proceeds
            /// ends up here and then in InvokeSaveBarcodeLabel.
            /// </summary>
            public override SaveBarcodeLabelResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<SaveBarcodeLabelRequest>)arguments;
                return proxy.InvokeSaveBarcodeLabel(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class GetBarcodeLabelBinding : MethodBinding<GetBarcodeLabelResponse>
        {
            private GetBarcodeLabelBinding()
            {
            }

            public static GetBarcodeLabelBinding singleton = new GetBarcodeLabelBinding();

            /// <summary>
            /// Reads the request back from Arg0 and returns the label response from
            /// InvokeGetBarcodeLabel.
            /// </summary>
            public override GetBarcodeLabelResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GetBarcodeLabelRequest>)arguments;
                return proxy.InvokeGetBarcodeLabel(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class DeleteBarcodeLabelBinding : MethodBinding<DeleteBarcodeLabelResponse>
        {
            private DeleteBarcodeLabelBinding()
            {
            }

            public static DeleteBarcodeLabelBinding singleton = new DeleteBarcodeLabelBinding();

            /// <summary>
            /// The delete binding uses the same casts, with DeleteBarcodeLabelRequest as its
            /// request type.
            /// </summary>
            public override DeleteBarcodeLabelResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<DeleteBarcodeLabelRequest>)arguments;
                return proxy.InvokeDeleteBarcodeLabel(args.Arg0);
            }
        }
        #endregion


        #region AWB Send Services

        /// <summary>
        /// Bindings for updating FWB status, sending FWB messages and saving freight status
        /// updates, each calling its own forwarder.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class UpdateFwbStatusBinding : MethodBinding<UpdateFwbStatusResponse>
        {
            private UpdateFwbStatusBinding()
            {
            }

            public static UpdateFwbStatusBinding singleton = new UpdateFwbStatusBinding();

            /// <summary>
            /// Casts to Arguments&lt;UpdateFwbStatusRequest&gt;. An Arguments object built for
            /// another request type fails here.
            /// </summary>
            public override UpdateFwbStatusResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<UpdateFwbStatusRequest>)arguments;
                return proxy.InvokeUpdateFwbStatus(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class SendFwbMessageBinding : MethodBinding<SendFwbMessageResponse>
        {
            private SendFwbMessageBinding()
            {
            }

            public static SendFwbMessageBinding singleton = new SendFwbMessageBinding();

            /// <summary>
            /// Passes the message request to InvokeSendFwbMessage and returns its response
            /// unchanged.
            /// </summary>
            public override SendFwbMessageResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<SendFwbMessageRequest>)arguments;
                return proxy.InvokeSendFwbMessage(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class SaveFreightStatusUpdateBinding : MethodBinding<SaveFreightStatusUpdateResponse>
        {
            private SaveFreightStatusUpdateBinding()
            {
            }

            public static SaveFreightStatusUpdateBinding singleton = new SaveFreightStatusUpdateBinding();

            /// <summary>
            /// Saves a freight status update. The matching read has its own binding in the
            /// FreightStatusUpdate region.
            /// </summary>
            public override SaveFreightStatusUpdateResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<SaveFreightStatusUpdateRequest>)arguments;
                return proxy.InvokeSaveFreightStatusUpdate(args.Arg0);
            }
        }
        #endregion

        #region Consignment Security Declaration

        /// <summary>
        /// The consignment security declaration bindings are save, get, delete, get site
        /// configuration, print and generate, six in all.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class SaveConsignmentSecurityDeclarationBinding : MethodBinding<SaveConsignmentSecurityDeclarationResponse>
        {
            private SaveConsignmentSecurityDeclarationBinding()
            {
            }

            public static SaveConsignmentSecurityDeclarationBinding singleton = new SaveConsignmentSecurityDeclarationBinding();

            /// <summary>
            /// Sends the save request on through InvokeSaveConsignmentSecurityDeclaration on the
            /// calling proxy.
            /// </summary>
            public override SaveConsignmentSecurityDeclarationResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<SaveConsignmentSecurityDeclarationRequest>)arguments;
                return proxy.InvokeSaveConsignmentSecurityDeclaration(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class GetConsignmentSecurityDeclarationBinding : MethodBinding<GetConsignmentSecurityDeclarationResponse>
        {
            private GetConsignmentSecurityDeclarationBinding()
            {
            }

            public static GetConsignmentSecurityDeclarationBinding singleton = new GetConsignmentSecurityDeclarationBinding();

            /// <summary>
            /// The MethodBinding type argument and the forwarder's return type are the same
            /// response type, so the result passes through without conversion.
            /// </summary>
            public override GetConsignmentSecurityDeclarationResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GetConsignmentSecurityDeclarationRequest>)arguments;
                return proxy.InvokeGetConsignmentSecurityDeclaration(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class DeleteConsignmentSecurityDeclarationBinding : MethodBinding<DeleteConsignmentSecurityDeclarationResponse>
        {
            private DeleteConsignmentSecurityDeclarationBinding()
            {
            }

            public static DeleteConsignmentSecurityDeclarationBinding singleton = new DeleteConsignmentSecurityDeclarationBinding();

            /// <summary>
            /// Deletes a declaration; the request is forwarded as received, null included.
            /// </summary>
            public override DeleteConsignmentSecurityDeclarationResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<DeleteConsignmentSecurityDeclarationRequest>)arguments;
                return proxy.InvokeDeleteConsignmentSecurityDeclaration(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class GetConsignmentSecurityDeclarationSiteConfigurationBinding : MethodBinding<GetConsignmentSecurityDeclarationSiteConfigurationResponse>
        {
            private GetConsignmentSecurityDeclarationSiteConfigurationBinding()
            {
            }

            public static GetConsignmentSecurityDeclarationSiteConfigurationBinding singleton = new GetConsignmentSecurityDeclarationSiteConfigurationBinding();

            /// <summary>
            /// A read of site configuration: it casts to
            /// Arguments&lt;GetConsignmentSecurityDeclarationSiteConfigurationRequest&gt; and calls
            /// the matching forwarder.
            /// </summary>
            public override GetConsignmentSecurityDeclarationSiteConfigurationResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GetConsignmentSecurityDeclarationSiteConfigurationRequest>)arguments;
                return proxy.InvokeGetConsignmentSecurityDeclarationSiteConfiguration(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class PrintConsignmentSecurityDeclarationBinding : MethodBinding<PrintConsignmentSecurityDeclarationResponse>
        {
            private PrintConsignmentSecurityDeclarationBinding()
            {
            }

            public static PrintConsignmentSecurityDeclarationBinding singleton = new PrintConsignmentSecurityDeclarationBinding();

            /// <summary>
            /// The print binding, ending in InvokePrintConsignmentSecurityDeclaration.
            /// </summary>
            public override PrintConsignmentSecurityDeclarationResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<PrintConsignmentSecurityDeclarationRequest>)arguments;
                return proxy.InvokePrintConsignmentSecurityDeclaration(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class GenerateConsignmentSecurityDeclarationBinding : MethodBinding<GenerateConsignmentSecurityDeclarationResponse>
        {
            private GenerateConsignmentSecurityDeclarationBinding()
            {
            }

            public static GenerateConsignmentSecurityDeclarationBinding singleton = new GenerateConsignmentSecurityDeclarationBinding();

            /// <summary>
            /// The generate binding, last of the declaration group.
            /// </summary>
            public override GenerateConsignmentSecurityDeclarationResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GenerateConsignmentSecurityDeclarationRequest>)arguments;
                return proxy.InvokeGenerateConsignmentSecurityDeclaration(args.Arg0);
            }
        }
        #endregion


        #region FreightStatusUpdate

        /// <summary>
        /// A binding for reading freight status, paired with the save binding in the AWB send
        /// region.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class GetFreightStatusUpdateBinding : MethodBinding<GetFreightStatusUpdateResponse>
        {
            private GetFreightStatusUpdateBinding()
            {
            }

            public static GetFreightStatusUpdateBinding singleton = new GetFreightStatusUpdateBinding();

            public override GetFreightStatusUpdateResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GetFreightStatusUpdateRequest>)arguments;
                return proxy.InvokeGetFreightStatusUpdate(args.Arg0);
            }
        }
        #endregion
        #region enterpriseAWBConfiguration

        /// <summary>
        /// The enterprise air waybill configuration binding, ending in
        /// InvokeGetEnterpriseAirWaybillConfiguration.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class GetEnterpriseAirWaybillConfigurationBinding : MethodBinding<GetEnterpriseAirWaybillConfigurationResponse>
        {
            private GetEnterpriseAirWaybillConfigurationBinding()
            {
            }

            public static GetEnterpriseAirWaybillConfigurationBinding singleton = new GetEnterpriseAirWaybillConfigurationBinding();

            public override GetEnterpriseAirWaybillConfigurationResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GetEnterpriseAirWaybillConfigurationRequest>)arguments;
                return proxy.InvokeGetEnterpriseAirWaybillConfiguration(args.Arg0);
            }
        }

        #endregion


        #region Ocean Document

        /// <summary>
        /// The ocean document bindings for master and house documents each cast to their own
        /// request type.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        private sealed class GetShipmentMasterOceanDocumentBinding : MethodBinding<GetShipmentMasterOceanDocumentResponse>
        {
            private GetShipmentMasterOceanDocumentBinding()
            {
            }

            public static GetShipmentMasterOceanDocumentBinding singleton = new GetShipmentMasterOceanDocumentBinding();

            /// <summary>
            /// A read of a master document: Arg0 goes to InvokeGetShipmentMasterOceanDocument.
            /// </summary>
            public override GetShipmentMasterOceanDocumentResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GetShipmentMasterOceanDocumentRequest>)arguments;
                return proxy.InvokeGetShipmentMasterOceanDocument(args.Arg0);
            }
        }

        [DebuggerAspectGeneratedCode]
        private sealed class GetShipmentHouseOceanDocumentBinding : MethodBinding<GetShipmentHouseOceanDocumentResponse>
        {
            private GetShipmentHouseOceanDocumentBinding()
            {
            }

            public static GetShipmentHouseOceanDocumentBinding singleton = new GetShipmentHouseOceanDocumentBinding();

            /// <summary>
            /// A read of a house document: Arg0 goes to InvokeGetShipmentHouseOceanDocument, the
            /// last forwarder reached from these bindings.
            /// </summary>
            public override GetShipmentHouseOceanDocumentResponse Invoke(ref object instance, Arguments arguments, object aspectArgs)
            {
                var proxy = (TransportationServiceProxy)instance;
                var args = (Arguments<GetShipmentHouseOceanDocumentRequest>)arguments;
                return proxy.InvokeGetShipmentHouseOceanDocument(args.Arg0);
            }
        }
        #endregion
	}
}
