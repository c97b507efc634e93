/*
 * Implements the declaration service contract on the client side by sending every call through a
 * PostSharp method-interception aspect instead of running a body of its own. Each of the fifteen
 * methods copies its single request into a typed Arguments holder and wraps it, together with this
 * proxy instance, in a MethodInterceptionArgsImpl. That wrapper also carries the method's cached
 * reflection handle, an identifier and a per-method binding singleton. The wrapper then goes to
 * the method's own aspect instance in DeclarationProxyCache, and the method returns whatever typed
 * result the interception leaves. The methods keep no state of their own; all shared state lives
 * in the static aspect instances, cached method handles and binding singletons.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
	using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
	using System.ServiceModel;
	using PostSharp;
	using PostSharp.Aspects;
	using PostSharp.Aspects.Internals;
	using PostSharp.Extensibility;
	using PostSharp.ImplementationDetails;
	using PostSharp.Reflection;

	public partial class DeclarationServiceProxy : IDeclarationService
	{
		/// <summary>
		/// Reads declarations for an FSD; the response comes from the aspect or from the binding it
		/// proceeds to, not from code in this method.
		/// </summary>
		public GetDeclarationsForFsdResponse GetDeclarationsForFsd(GetDeclarationsForFsdRequest request)
		{
			try
			{
				// The proxy becomes the interception target, so aspect code sees this object as
				// the instance the call was made on.
				DeclarationServiceProxy @object = this;
				// Arguments<T> holds exactly one value, matching the single request parameter;
				// Arg0 is the slot an aspect can read or replace before the call proceeds.
				Arguments<GetDeclarationsForFsdRequest> arguments = new Arguments<GetDeclarationsForFsdRequest>();
				// Nothing here checks for null, so a null request passes unchanged to the aspect
				// and binding.
				arguments.Arg0 = request;
				// Method, identifier and binding must all describe the same operation; pairing
				// this method's handle with another method's binding would make the aspect report
				// one operation while invoking another.
				MethodInterceptionArgsImpl<GetDeclarationsForFsdResponse> args = new MethodInterceptionArgsImpl<GetDeclarationsForFsdResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112655L),
					Method = DeclarationProxyCache.GetDeclarationsForFsdMethod,
					TypedBinding = DeclarationServiceProxy.GetDeclarationsForFsdBinding.singleton
				};
				// In PostSharp, OnInvoke decides whether to call Proceed, which runs the binding
				// and stores its result; exceptions from the aspect or binding propagate to this
				// method's caller.
				DeclarationProxyCache.DeclarationProxyAspect347.OnInvoke(args);
				// Returns the value that the binding or the aspect stored; if the aspect skips
				// Proceed and sets no value, nothing here substitutes one.
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Fetches one FSD declaration through the same steps as the method above; only the request
		/// type, aspect field, method handle and binding differ.
		/// </summary>
		public GetFsdDeclarationResponse GetFsdDeclaration(GetFsdDeclarationRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<GetFsdDeclarationRequest> arguments = new Arguments<GetFsdDeclarationRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<GetFsdDeclarationResponse> args = new MethodInterceptionArgsImpl<GetFsdDeclarationResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112656L),
					Method = DeclarationProxyCache.GetFsdDeclarationMethod,
					TypedBinding = DeclarationServiceProxy.GetFsdDeclarationBinding.singleton
				};
				// Aspect348 is used by no other method in this file, so swapping or reconfiguring
				// that field changes only this operation.
				DeclarationProxyCache.DeclarationProxyAspect348.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// A call that links data takes the same interception path as the reads, so whatever the
		/// aspect does before or after the call applies to writes too.
		/// </summary>
		public LinkFsdToReportedDeclarationsResponse LinkFsdToReportedDeclarations(LinkFsdToReportedDeclarationsRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<LinkFsdToReportedDeclarationsRequest> arguments = new Arguments<LinkFsdToReportedDeclarationsRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<LinkFsdToReportedDeclarationsResponse> args = new MethodInterceptionArgsImpl<LinkFsdToReportedDeclarationsResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112657L),
					Method = DeclarationProxyCache.LinkFsdToReportedDeclarationsMethod,
					TypedBinding = DeclarationServiceProxy.LinkFsdToReportedDeclarationsBinding.singleton
				};
				// The aspect field number must stay matched with
				// LinkFsdToReportedDeclarationsMethod and its binding when methods are added or
				// reordered.
				DeclarationProxyCache.DeclarationProxyAspect349.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Reads a CFSP orphaned supplementary summary; the request object is passed by reference
		/// in Arg0, so an aspect that changes it changes the caller's object.
		/// </summary>
		public GetCfspOrphanedSupplementarySummaryResponse GetCfspOrphanedSupplementarySummary(GetCfspOrphanedSupplementarySummaryRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<GetCfspOrphanedSupplementarySummaryRequest> arguments = new Arguments<GetCfspOrphanedSupplementarySummaryRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<GetCfspOrphanedSupplementarySummaryResponse> args = new MethodInterceptionArgsImpl<GetCfspOrphanedSupplementarySummaryResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112658L),
					Method = DeclarationProxyCache.GetCfspOrphanedSupplementarySummaryMethod,
					TypedBinding = DeclarationServiceProxy.GetCfspOrphanedSupplementarySummaryBinding.singleton
				};
				// Control returns here only after OnInvoke completes; there is no asynchronous
				// path in this proxy.
				DeclarationProxyCache.DeclarationProxyAspect350.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Updates the CFSP orphaned supplementary summary through the paired aspect and binding;
		/// it has no local validation beyond what the interception does.
		/// </summary>
		public UpdateCfspOrphanedSupplementarySummaryResponse UpdateCfspOrphanedSupplementarySummary(UpdateCfspOrphanedSupplementarySummaryRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<UpdateCfspOrphanedSupplementarySummaryRequest> arguments = new Arguments<UpdateCfspOrphanedSupplementarySummaryRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<UpdateCfspOrphanedSupplementarySummaryResponse> args = new MethodInterceptionArgsImpl<UpdateCfspOrphanedSupplementarySummaryResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112659L),
					Method = DeclarationProxyCache.UpdateCfspOrphanedSupplementarySummaryMethod,
					TypedBinding = DeclarationServiceProxy.UpdateCfspOrphanedSupplementarySummaryBinding.singleton
				};
				// Aspect351 belongs to this update only.
				DeclarationProxyCache.DeclarationProxyAspect351.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Forwards an after-save request through the interception pipeline; its effect depends
		/// entirely on the aspect and the binding.
		/// </summary>
		public AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<AfterDeclarationSavedRequest> arguments = new Arguments<AfterDeclarationSavedRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<AfterDeclarationSavedResponse> args = new MethodInterceptionArgsImpl<AfterDeclarationSavedResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112660L),
					Method = DeclarationProxyCache.AfterDeclarationSavedMethod,
					TypedBinding = DeclarationServiceProxy.AfterDeclarationSavedBinding.singleton
				};
				// The result is read from args only after OnInvoke returns, so an aspect that
				// replaces the return value after Proceed changes what the caller receives.
				DeclarationProxyCache.DeclarationProxyAspect352.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Requests default declaration data; like every method here it takes one request and
		/// returns one response.
		/// </summary>
		public GetDeclarationDefaultDataResponse GetDeclarationDefaultData(GetDeclarationDefaultDataRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<GetDeclarationDefaultDataRequest> arguments = new Arguments<GetDeclarationDefaultDataRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<GetDeclarationDefaultDataResponse> args = new MethodInterceptionArgsImpl<GetDeclarationDefaultDataResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112661L),
					Method = DeclarationProxyCache.GetDeclarationDefaultDataMethod,
					TypedBinding = DeclarationServiceProxy.GetDeclarationDefaultDataBinding.singleton
				};
				DeclarationProxyCache.DeclarationProxyAspect353.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Reads a GB declaration through the aspect at index 354.
		/// </summary>
		public GetGbDeclarationResponse GetGbDeclaration(GetGbDeclarationRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<GetGbDeclarationRequest> arguments = new Arguments<GetGbDeclarationRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<GetGbDeclarationResponse> args = new MethodInterceptionArgsImpl<GetGbDeclarationResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112662L),
					Method = DeclarationProxyCache.GetGbDeclarationMethod,
					TypedBinding = DeclarationServiceProxy.GetGbDeclarationBinding.singleton
				};
				DeclarationProxyCache.DeclarationProxyAspect354.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Creates a GB declaration; each call builds a fresh args object, so concurrent calls do
		/// not share argument or return slots, only the static aspect and binding instances.
		/// </summary>
		public CreateGbDeclarationResponse CreateGbDeclaration(CreateGbDeclarationRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<CreateGbDeclarationRequest> arguments = new Arguments<CreateGbDeclarationRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<CreateGbDeclarationResponse> args = new MethodInterceptionArgsImpl<CreateGbDeclarationResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112663L),
					Method = DeclarationProxyCache.CreateGbDeclarationMethod,
					TypedBinding = DeclarationServiceProxy.CreateGbDeclarationBinding.singleton
				};
				DeclarationProxyCache.DeclarationProxyAspect355.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Combines create and send in one request rather than calling CreateGbDeclaration and
		/// SendDeclaration in turn, so it gets its own aspect, handle and binding.
		/// </summary>
		public CreateAndSendGbDeclarationResponse CreateAndSendGbDeclaration(CreateAndSendGbDeclarationRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<CreateAndSendGbDeclarationRequest> arguments = new Arguments<CreateAndSendGbDeclarationRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<CreateAndSendGbDeclarationResponse> args = new MethodInterceptionArgsImpl<CreateAndSendGbDeclarationResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112664L),
					Method = DeclarationProxyCache.CreateAndSendGbDeclarationMethod,
					TypedBinding = DeclarationServiceProxy.CreateAndSendGbDeclarationBinding.singleton
				};
				DeclarationProxyCache.DeclarationProxyAspect356.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Deletes a declaration; a failure inside the aspect or binding surfaces as an exception
		/// and no response is returned.
		/// </summary>
		public DeleteDeclarationResponse DeleteDeclaration(DeleteDeclarationRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<DeleteDeclarationRequest> arguments = new Arguments<DeleteDeclarationRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<DeleteDeclarationResponse> args = new MethodInterceptionArgsImpl<DeleteDeclarationResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112665L),
					Method = DeclarationProxyCache.DeleteDeclarationMethod,
					TypedBinding = DeclarationServiceProxy.DeleteDeclarationBinding.singleton
				};
				DeclarationProxyCache.DeclarationProxyAspect357.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Sends a declaration through Aspect358; the request is handed over as is, with no check
		/// that the declaration was created first.
		/// </summary>
		public SendDeclarationResponse SendDeclaration(SendDeclarationRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<SendDeclarationRequest> arguments = new Arguments<SendDeclarationRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<SendDeclarationResponse> args = new MethodInterceptionArgsImpl<SendDeclarationResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112666L),
					Method = DeclarationProxyCache.SendDeclarationMethod,
					TypedBinding = DeclarationServiceProxy.SendDeclarationBinding.singleton
				};
				DeclarationProxyCache.DeclarationProxyAspect358.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Reads a measure-preference correlation; the by-measure-group variant below is a separate
		/// operation with its own request and response types.
		/// </summary>
		public GetMeasurePreferenceCorrelationResponse GetMeasurePreferenceCorrelation(GetMeasurePreferenceCorrelationRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<GetMeasurePreferenceCorrelationRequest> arguments = new Arguments<GetMeasurePreferenceCorrelationRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<GetMeasurePreferenceCorrelationResponse> args = new MethodInterceptionArgsImpl<GetMeasurePreferenceCorrelationResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112667L),
					Method = DeclarationProxyCache.GetMeasurePreferenceCorrelationMethod,
					TypedBinding = DeclarationServiceProxy.GetMeasurePreferenceCorrelationBinding.singleton
				};
				DeclarationProxyCache.DeclarationProxyAspect359.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Uses the measure-group request type, so it goes through its own binding and aspect
		/// rather than sharing them with GetMeasurePreferenceCorrelation.
		/// </summary>
		public GetMeasurePreferenceCorrelationByMeasureGroupResponse GetMeasurePreferenceCorrelationByMeasureGroup(GetMeasurePreferenceCorrelationByMeasureGroupRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<GetMeasurePreferenceCorrelationByMeasureGroupRequest> arguments = new Arguments<GetMeasurePreferenceCorrelationByMeasureGroupRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<GetMeasurePreferenceCorrelationByMeasureGroupResponse> args = new MethodInterceptionArgsImpl<GetMeasurePreferenceCorrelationByMeasureGroupResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112668L),
					Method = DeclarationProxyCache.GetMeasurePreferenceCorrelationByMeasureGroupMethod,
					TypedBinding = DeclarationServiceProxy.GetMeasurePreferenceCorrelationByMeasureGroupBinding.singleton
				};
				DeclarationProxyCache.DeclarationProxyAspect360.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Fetches CPC details; it is the last interception-backed operation in this part of the
		/// class.
		/// </summary>
		public GetCpcDetailsResponse GetCpcDetails(GetCpcDetailsRequest request)
		{
			try
			{
				DeclarationServiceProxy @object = this;
				Arguments<GetCpcDetailsRequest> arguments = new Arguments<GetCpcDetailsRequest>();
				arguments.Arg0 = request;
				MethodInterceptionArgsImpl<GetCpcDetailsResponse> args = new MethodInterceptionArgsImpl<GetCpcDetailsResponse>(@object, arguments) {
					DeclarationIdentifier = new DeclarationIdentifier(8093356121120112669L),
					Method = DeclarationProxyCache.GetCpcDetailsMethod,
					TypedBinding = DeclarationServiceProxy.GetCpcDetailsBinding.singleton
				};
				// Aspect361 is the final aspect field used here; a new operation needs its own
				// field, method handle and binding singleton.
				DeclarationProxyCache.DeclarationProxyAspect361.OnInvoke(args);
				return args.TypedReturnValue;
			}
			finally
			{
			}
		}

	}
}
