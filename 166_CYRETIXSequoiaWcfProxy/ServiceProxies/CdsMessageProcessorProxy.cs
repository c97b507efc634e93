/*
 * Implements the six operations of ICdsMessageProcessingService by passing each call through an
 * interception aspect before the real work runs. Each public method packs its single request into
 * a PostSharp Arguments object and builds a MethodInterceptionArgsImpl around this instance. It
 * then attaches the method metadata, aspect and binding for that operation from
 * CdsMessageProcessorAspects and hands control to the aspect's OnInvoke. When the aspect proceeds,
 * the matching nested binding casts the instance and arguments back to their concrete types and
 * calls the Core method of the same name on this partial class. The response travels back through
 * TypedReturnValue, and WCF creates a fresh proxy instance for every call, so instance members are
 * not shared between requests.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds;
	using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds;
	using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
	using PostSharp.Aspects.Internals;
	using PostSharp.ImplementationDetails;
	using System.ServiceModel;

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	public partial class CdsMessageProcessorProxy : ICdsMessageProcessingService
	{
		/// <summary>
		/// The aspect's OnInvoke decides when, and whether, SendCdsDeclarationCore runs through
		/// SendCdsDeclarationBinding, and the response is read back from the interception args
		/// afterwards.
		/// </summary>
		[DebuggerTargetMethod(100665974)]
		[DebuggerBindingMethod(100665982)]
		public SendCdsDeclarationResponse SendCdsDeclaration(SendCdsDeclarationRequest request)
		{
			try
			{
				// Arg0 is the only slot because the operation takes one parameter. The binding
				// reads it back with a matching generic cast, so this type argument and the cast
				// in the binding must stay identical.
				var arguments = new PostSharp.Aspects.Internals.Arguments<SendCdsDeclarationRequest>();
				arguments.Arg0 = request;
				// Passing this as the instance lets the binding call the Core method on the same
				// per-call proxy object.
				var interceptionArgs = new MethodInterceptionArgsImpl<SendCdsDeclarationResponse>(this, arguments);
				// Each of the six methods passes a distinct value here, so keep it distinct when
				// adding or copying an operation.
				interceptionArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120440320L);
				// Method, TypedBinding and the aspect invoked below must all refer to the same
				// operation. Mixing them would run one operation's aspect over another operation's
				// Core method.
				interceptionArgs.Method = CdsMessageProcessorAspects.SendCdsDeclarationMethod;
				interceptionArgs.TypedBinding = SendCdsDeclarationBinding.singleton;
				// Every field must be set before this call, because the aspect reads them while it
				// runs.
				CdsMessageProcessorAspects.SendCdsDeclarationAspect.OnInvoke(interceptionArgs);
				// If the aspect returns without proceeding or assigning a value, the caller
				// receives the default value of SendCdsDeclarationResponse.
				return interceptionArgs.TypedReturnValue;
			}
			catch
			{
				// A bare throw rethrows whatever the aspect or the Core method raised and keeps
				// its stack trace, so WCF sees the original exception.
				throw;
			}
		}

		/// <summary>
		/// Exposed as DeleteCdsDeclaration but typed with the Cancel request and response. Its
		/// binding is CancelCdsDeclarationBinding, which calls DeleteCdsDeclarationCore, so a
		/// rename must keep these three in step.
		/// </summary>
		[DebuggerTargetMethod(100665975)]
		[DebuggerBindingMethod(100665985)]
		public CancelCdsDeclarationResponse DeleteCdsDeclaration(CancelCdsDeclarationRequest request)
		{
			try
			{
				var arguments = new PostSharp.Aspects.Internals.Arguments<CancelCdsDeclarationRequest>();
				arguments.Arg0 = request;
				var interceptionArgs = new MethodInterceptionArgsImpl<CancelCdsDeclarationResponse>(this, arguments);
				// This value is one above the previous method's, keeping the identifier distinct
				// per operation.
				interceptionArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120440321L);
				interceptionArgs.Method = CdsMessageProcessorAspects.DeleteCdsDeclarationMethod;
				interceptionArgs.TypedBinding = CancelCdsDeclarationBinding.singleton;
				CdsMessageProcessorAspects.DeleteCdsDeclarationAspect.OnInvoke(interceptionArgs);
				return interceptionArgs.TypedReturnValue;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Follows the same sequence as SendCdsDeclaration, using the amendment types, aspect and
		/// binding.
		/// </summary>
		[DebuggerTargetMethod(100665976)]
		[DebuggerBindingMethod(100665988)]
		public SendCdsDeclarationAmendmentResponse SendCdsDeclarationAmendment(SendCdsDeclarationAmendmentRequest request)
		{
			try
			{
				var arguments = new PostSharp.Aspects.Internals.Arguments<SendCdsDeclarationAmendmentRequest>();
				arguments.Arg0 = request;
				var interceptionArgs = new MethodInterceptionArgsImpl<SendCdsDeclarationAmendmentResponse>(this, arguments);
				interceptionArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120440322L);
				interceptionArgs.Method = CdsMessageProcessorAspects.SendCdsDeclarationAmendmentMethod;
				interceptionArgs.TypedBinding = SendCdsDeclarationAmendmentBinding.singleton;
				CdsMessageProcessorAspects.SendCdsDeclarationAmendmentAspect.OnInvoke(interceptionArgs);
				return interceptionArgs.TypedReturnValue;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Follows the same sequence, so UploadCdsDocumentsCore runs only if the upload aspect
		/// proceeds.
		/// </summary>
		[DebuggerTargetMethod(100665977)]
		[DebuggerBindingMethod(100665991)]
		public UploadCdsDocumentsResponse UploadCdsDocuments(UploadCdsDocumentsRequest request)
		{
			try
			{
				var arguments = new PostSharp.Aspects.Internals.Arguments<UploadCdsDocumentsRequest>();
				arguments.Arg0 = request;
				var interceptionArgs = new MethodInterceptionArgsImpl<UploadCdsDocumentsResponse>(this, arguments);
				interceptionArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120440323L);
				interceptionArgs.Method = CdsMessageProcessorAspects.UploadCdsDocumentsMethod;
				interceptionArgs.TypedBinding = UploadCdsDocumentsBinding.singleton;
				CdsMessageProcessorAspects.UploadCdsDocumentsAspect.OnInvoke(interceptionArgs);
				return interceptionArgs.TypedReturnValue;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// The parameter has a longer name than in the other methods but is stored in Arg0 the same
		/// way.
		/// </summary>
		[DebuggerTargetMethod(100665978)]
		[DebuggerBindingMethod(100665994)]
		public ArriveNonInventoryLinkedCdsDeclarationResponse ArriveNonInventoryLinkedCdsDeclaration(ArriveNonInventoryLinkedCdsDeclarationRequest arriveNonInventoryLinkedCdsDeclarationRequest)
		{
			try
			{
				var arguments = new PostSharp.Aspects.Internals.Arguments<ArriveNonInventoryLinkedCdsDeclarationRequest>();
				arguments.Arg0 = arriveNonInventoryLinkedCdsDeclarationRequest;
				var interceptionArgs = new MethodInterceptionArgsImpl<ArriveNonInventoryLinkedCdsDeclarationResponse>(this, arguments);
				interceptionArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120440324L);
				interceptionArgs.Method = CdsMessageProcessorAspects.ArriveNonInventoryLinkedCdsDeclarationMethod;
				interceptionArgs.TypedBinding = ArriveNonInventoryLinkedCdsDeclarationBinding.singleton;
				CdsMessageProcessorAspects.ArriveNonInventoryLinkedCdsDeclarationAspect.OnInvoke(interceptionArgs);
				return interceptionArgs.TypedReturnValue;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// The request parameter is named declaration here, and the Core method receives it
		/// unchanged through Arg0.
		/// </summary>
		[DebuggerTargetMethod(100665979)]
		[DebuggerBindingMethod(100665997)]
		public SendSafetyAndSecurityDeclarationResponse SendSafetyAndSecurityDeclaration(SendSafetyAndSecurityDeclarationRequest declaration)
		{
			try
			{
				var arguments = new PostSharp.Aspects.Internals.Arguments<SendSafetyAndSecurityDeclarationRequest>();
				arguments.Arg0 = declaration;
				var interceptionArgs = new MethodInterceptionArgsImpl<SendSafetyAndSecurityDeclarationResponse>(this, arguments);
				interceptionArgs.DeclarationIdentifier = new PostSharp.Reflection.DeclarationIdentifier(8093356121120440325L);
				interceptionArgs.Method = CdsMessageProcessorAspects.SendSafetyAndSecurityDeclarationMethod;
				interceptionArgs.TypedBinding = SendSafetyAndSecurityDeclarationBinding.singleton;
				CdsMessageProcessorAspects.SendSafetyAndSecurityDeclarationAspect.OnInvoke(interceptionArgs);
				return interceptionArgs.TypedReturnValue;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Links the interception args back to the real method by receiving the instance and
		/// Arguments that the public method supplied. The casts assume those exact types, so
		/// storing a different type in Arg0 would raise an InvalidCastException here.
		/// </summary>
		[DebuggerAspectGeneratedCode]
		private sealed class SendCdsDeclarationBinding : MethodBinding<SendCdsDeclarationResponse>
		{
			/// <summary>
			/// One shared instance serves every call. It holds no state, since the target object
			/// arrives through the instance parameter, so sharing it across per-call proxies
			/// carries no data between requests.
			/// </summary>
			public static SendCdsDeclarationBinding singleton = new SendCdsDeclarationBinding();

			/// <summary>
			/// The constructor is private, so this static field holds the only instance.
			/// </summary>
			private SendCdsDeclarationBinding()
			{
			}

			/// <summary>
			/// The value returned here becomes the TypedReturnValue that SendCdsDeclaration reads
			/// once the aspect has proceeded.
			/// </summary>
			public override SendCdsDeclarationResponse Invoke(ref object instance, PostSharp.Aspects.Arguments arguments, object aspectArgs)
			{
				return ((CdsMessageProcessorProxy)instance).SendCdsDeclarationCore(((PostSharp.Aspects.Internals.Arguments<SendCdsDeclarationRequest>)arguments).Arg0);
			}
		}

		/// <summary>
		/// DeleteCdsDeclaration uses this binding despite the Cancel name, and it routes to
		/// DeleteCdsDeclarationCore.
		/// </summary>
		[DebuggerAspectGeneratedCode]
		private sealed class CancelCdsDeclarationBinding : MethodBinding<CancelCdsDeclarationResponse>
		{
			public static CancelCdsDeclarationBinding singleton = new CancelCdsDeclarationBinding();

			private CancelCdsDeclarationBinding()
			{
			}

			public override CancelCdsDeclarationResponse Invoke(ref object instance, PostSharp.Aspects.Arguments arguments, object aspectArgs)
			{
				return ((CdsMessageProcessorProxy)instance).DeleteCdsDeclarationCore(((PostSharp.Aspects.Internals.Arguments<CancelCdsDeclarationRequest>)arguments).Arg0);
			}
		}

		/// <summary>
		/// Serves SendCdsDeclarationAmendment and routes its request to
		/// SendCdsDeclarationAmendmentCore.
		/// </summary>
		[DebuggerAspectGeneratedCode]
		private sealed class SendCdsDeclarationAmendmentBinding : MethodBinding<SendCdsDeclarationAmendmentResponse>
		{
			public static SendCdsDeclarationAmendmentBinding singleton = new SendCdsDeclarationAmendmentBinding();

			private SendCdsDeclarationAmendmentBinding()
			{
			}

			public override SendCdsDeclarationAmendmentResponse Invoke(ref object instance, PostSharp.Aspects.Arguments arguments, object aspectArgs)
			{
				return ((CdsMessageProcessorProxy)instance).SendCdsDeclarationAmendmentCore(((PostSharp.Aspects.Internals.Arguments<SendCdsDeclarationAmendmentRequest>)arguments).Arg0);
			}
		}

		/// <summary>
		/// Serves UploadCdsDocuments and routes its request to UploadCdsDocumentsCore.
		/// </summary>
		[DebuggerAspectGeneratedCode]
		private sealed class UploadCdsDocumentsBinding : MethodBinding<UploadCdsDocumentsResponse>
		{
			public static UploadCdsDocumentsBinding singleton = new UploadCdsDocumentsBinding();

			private UploadCdsDocumentsBinding()
			{
			}

			public override UploadCdsDocumentsResponse Invoke(ref object instance, PostSharp.Aspects.Arguments arguments, object aspectArgs)
			{
				return ((CdsMessageProcessorProxy)instance).UploadCdsDocumentsCore(((PostSharp.Aspects.Internals.Arguments<UploadCdsDocumentsRequest>)arguments).Arg0);
			}
		}

		/// <summary>
		/// Serves ArriveNonInventoryLinkedCdsDeclaration and routes its request to the Core method
		/// of the same name.
		/// </summary>
		[DebuggerAspectGeneratedCode]
		private sealed class ArriveNonInventoryLinkedCdsDeclarationBinding : MethodBinding<ArriveNonInventoryLinkedCdsDeclarationResponse>
		{
			public static ArriveNonInventoryLinkedCdsDeclarationBinding singleton = new ArriveNonInventoryLinkedCdsDeclarationBinding();

			private ArriveNonInventoryLinkedCdsDeclarationBinding()
			{
			}

			public override ArriveNonInventoryLinkedCdsDeclarationResponse Invoke(ref object instance, PostSharp.Aspects.Arguments arguments, object aspectArgs)
			{
				return ((CdsMessageProcessorProxy)instance).ArriveNonInventoryLinkedCdsDeclarationCore(((PostSharp.Aspects.Internals.Arguments<ArriveNonInventoryLinkedCdsDeclarationRequest>)arguments).Arg0);
			}
		}

		/// <summary>
		/// Serves SendSafetyAndSecurityDeclaration and routes its request to
		/// SendSafetyAndSecurityDeclarationCore.
		/// </summary>
		[DebuggerAspectGeneratedCode]
		private sealed class SendSafetyAndSecurityDeclarationBinding : MethodBinding<SendSafetyAndSecurityDeclarationResponse>
		{
			public static SendSafetyAndSecurityDeclarationBinding singleton = new SendSafetyAndSecurityDeclarationBinding();

			private SendSafetyAndSecurityDeclarationBinding()
			{
			}

			/// <summary>
			/// The cast of instance succeeds because the public method passed this when it built
			/// the interception args.
			/// </summary>
			public override SendSafetyAndSecurityDeclarationResponse Invoke(ref object instance, PostSharp.Aspects.Arguments arguments, object aspectArgs)
			{
				return ((CdsMessageProcessorProxy)instance).SendSafetyAndSecurityDeclarationCore(((PostSharp.Aspects.Internals.Arguments<SendSafetyAndSecurityDeclarationRequest>)arguments).Arg0);
			}
		}
	}
}
