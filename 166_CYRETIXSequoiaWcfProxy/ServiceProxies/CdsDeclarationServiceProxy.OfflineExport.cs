/*
 * Exposes the offline export and message-log operations of ICdsDeclarationService on this proxy,
 * routing every call through an interception aspect rather than doing the work here. Each method
 * wraps its single request in an Arguments object and builds a MethodInterceptionArgsImpl for its
 * response type. It fills that object with a declaration identifier, the method's metadata from
 * CdsProxyBindings and a singleton binding, then hands it to its own ProxyAspect instance from
 * CdsProxyBindings. The aspect's OnInvoke decides how the call proceeds, and the method returns
 * whatever typed value the aspect leaves behind. The methods keep no state of their own; the
 * shared parts are the static members of CdsProxyBindings and the binding singletons.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	using System.ServiceModel;
	using global::CYRETIX.Sequoia.Service.Contracts.CdsService;
	using global::CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
	using global::CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
	using global::PostSharp.Aspects.Internals;
	using global::PostSharp.ImplementationDetails;
	using global::PostSharp.Reflection;
	
	public partial class CdsDeclarationServiceProxy : ICdsDeclarationService
	{
		public UpdateCdsMessageLogActionByMessageIdResponse UpdateCdsMessageLogActionByMessageId( UpdateCdsMessageLogActionByMessageIdRequest updateCdsMessageLogActionByMessageIdRequest )
		{
			// Arg0 carries the only argument, so the aspect and the binding see the request
			// through this object and nowhere else.
			var arguments = new Arguments<UpdateCdsMessageLogActionByMessageIdRequest> { Arg0 = updateCdsMessageLogActionByMessageIdRequest };
			// Passing this ties the intercepted call to the current proxy instance, so the binding
			// acts on the same object the caller used.
			var invocation = new MethodInterceptionArgsImpl<UpdateCdsMessageLogActionByMessageIdResponse>( this, arguments );
			// Each method in this file uses a different identifier value, rising by one per method
			// in file order.
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391804L );
			// Method and TypedBinding must describe the same operation. Method gives the aspect
			// the operation's metadata, and the binding is what reaches the implementation when
			// the aspect lets the call proceed.
			invocation.Method = CdsProxyBindings.UpdateCdsMessageLogActionByMessageIdMethod;
			invocation.TypedBinding = UpdateMessageLogActionByMessageIdBinding.singleton;
			// Every field is set before this call because the aspect receives only the invocation
			// object. There is no try/catch, so any exception from the aspect or the underlying
			// call reaches the caller unchanged.
			CdsProxyBindings.ProxyAspect107.OnInvoke( invocation );
			// Returns exactly what the aspect left in TypedReturnValue. No check is done here, so
			// a null left by the aspect reaches the caller as null.
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// Follows the same sequence as the method above, but with the next identifier, its own
		/// binding singleton and ProxyAspect108.
		/// </summary>
		public SetHeliosMessageIdOnCdsMessageLogResponse SetHeliosMessageIdOnCdsMessageLog( SetHeliosMessageIdOnCdsMessageLogRequest request )
		{
			var arguments = new Arguments<SetHeliosMessageIdOnCdsMessageLogRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<SetHeliosMessageIdOnCdsMessageLogResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391805L );
			invocation.Method = CdsProxyBindings.SetHeliosMessageIdOnCdsMessageLogMethod;
			invocation.TypedBinding = SetHeliosMessageIdOnMessageLogBinding.singleton;
			// Each method has its own aspect field, numbered 107 to 120 through this file, so
			// behaviour set on one aspect does not touch the others.
			CdsProxyBindings.ProxyAspect108.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// The parameter name has no effect on the call; only the value placed in Arg0 matters to
		/// the aspect.
		/// </summary>
		public GetAvailableCdsDeclarationsForCtcMovementResponse GetAvailableCdsDeclarationsForCtcMovement( GetAvailableCdsDeclarationsForCtcMovementRequest getAvailableCdsDeclarationsForCtcMovementRequest )
		{
			var arguments = new Arguments<GetAvailableCdsDeclarationsForCtcMovementRequest> { Arg0 = getAvailableCdsDeclarationsForCtcMovementRequest };
			var invocation = new MethodInterceptionArgsImpl<GetAvailableCdsDeclarationsForCtcMovementResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391806L );
			invocation.Method = CdsProxyBindings.GetAvailableCdsDeclarationsForCtcMovementMethod;
			invocation.TypedBinding = AvailableDeclarationsForCtcMovementBinding.singleton;
			// Swapping the aspect or binding with another method's would send this request down a
			// different operation's path. Changes must keep each method's triple of Method,
			// binding and aspect in step.
			CdsProxyBindings.ProxyAspect109.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// A save operation goes through the same interception path as the reads; this proxy treats
		/// writes and reads alike.
		/// </summary>
		public SaveOfflineExportDeclarationResponse SaveOfflineExportDeclaration( SaveOfflineExportDeclarationRequest request )
		{
			var arguments = new Arguments<SaveOfflineExportDeclarationRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<SaveOfflineExportDeclarationResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391807L );
			invocation.Method = CdsProxyBindings.SaveOfflineExportDeclarationMethod;
			invocation.TypedBinding = SaveOfflineExportDeclarationBinding.singleton;
			// Whatever the aspect does with the save, such as proceeding or not, is decided inside
			// OnInvoke and is not visible here.
			CdsProxyBindings.ProxyAspect110.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// Uses the identifier following the save method's and ProxyAspect111.
		/// </summary>
		public GetCdsOfflineExportDeclarationResponse GetCdsOfflineExportDeclaration( GetCdsOfflineExportDeclarationRequest request )
		{
			var arguments = new Arguments<GetCdsOfflineExportDeclarationRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<GetCdsOfflineExportDeclarationResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391808L );
			invocation.Method = CdsProxyBindings.GetCdsOfflineExportDeclarationMethod;
			invocation.TypedBinding = OfflineExportDeclarationBinding.singleton;
			CdsProxyBindings.ProxyAspect111.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// Looks up by movement reference number rather than by the plain request of the method
		/// above, but the proxy passes either request through unchanged.
		/// </summary>
		public GetCdsOfflineExportDeclarationByMovementReferenceNumberResponse GetCdsOfflineExportDeclarationByMovementReferenceNumber( GetCdsOfflineExportDeclarationByMovementReferenceNumberRequest request )
		{
			var arguments = new Arguments<GetCdsOfflineExportDeclarationByMovementReferenceNumberRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<GetCdsOfflineExportDeclarationByMovementReferenceNumberResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391809L );
			invocation.Method = CdsProxyBindings.GetCdsOfflineExportDeclarationByMovementReferenceNumberMethod;
			invocation.TypedBinding = OfflineExportDeclarationByMovementReferenceBinding.singleton;
			// ProxyAspect112 handles only this lookup.
			CdsProxyBindings.ProxyAspect112.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// A delete goes through the same steps; the response object comes only from the aspect
		/// path.
		/// </summary>
		public DeleteCdsOfflineExportDeclarationResponse DeleteCdsOfflineExportDeclaration( DeleteCdsOfflineExportDeclarationRequest request )
		{
			var arguments = new Arguments<DeleteCdsOfflineExportDeclarationRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<DeleteCdsOfflineExportDeclarationResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391810L );
			invocation.Method = CdsProxyBindings.DeleteCdsOfflineExportDeclarationMethod;
			invocation.TypedBinding = DeleteOfflineExportDeclarationBinding.singleton;
			// As everywhere in this file, this line is the only point where work beyond building
			// the invocation happens.
			CdsProxyBindings.ProxyAspect113.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// The method name says export declaration information, but the request and response types
		/// are the GetCdsOfflineDeclarationInformation ones. The invocation is typed by those
		/// contract types, not by the method name.
		/// </summary>
		public GetCdsOfflineDeclarationInformationResponse GetCdsOfflineExportDeclarationInformation( GetCdsOfflineDeclarationInformationRequest getCdsOfflineDeclarationInformationRequest )
		{
			var arguments = new Arguments<GetCdsOfflineDeclarationInformationRequest> { Arg0 = getCdsOfflineDeclarationInformationRequest };
			var invocation = new MethodInterceptionArgsImpl<GetCdsOfflineDeclarationInformationResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391811L );
			invocation.Method = CdsProxyBindings.GetCdsOfflineExportDeclarationInformationMethod;
			// The binding singleton's name follows the contract types rather than the method name.
			invocation.TypedBinding = OfflineDeclarationInformationBinding.singleton;
			CdsProxyBindings.ProxyAspect114.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// Fetches a raw offline export message through ProxyAspect115 and its own binding.
		/// </summary>
		public GetRawOfflineExportMessageResponse GetRawOfflineExportMessage( GetRawOfflineExportMessageRequest getRawOfflineExportMessageRequest )
		{
			var arguments = new Arguments<GetRawOfflineExportMessageRequest> { Arg0 = getRawOfflineExportMessageRequest };
			var invocation = new MethodInterceptionArgsImpl<GetRawOfflineExportMessageResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391812L );
			invocation.Method = CdsProxyBindings.GetRawOfflineExportMessageMethod;
			invocation.TypedBinding = RawOfflineExportMessageBinding.singleton;
			CdsProxyBindings.ProxyAspect115.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// Creating a message follows the same sequence; the created result is whatever
		/// TypedReturnValue holds after OnInvoke.
		/// </summary>
		public CreateOfflineExportMessageResponse CreateOfflineExportMessage( CreateOfflineExportMessageRequest request )
		{
			var arguments = new Arguments<CreateOfflineExportMessageRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<CreateOfflineExportMessageResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391813L );
			invocation.Method = CdsProxyBindings.CreateOfflineExportMessageMethod;
			invocation.TypedBinding = CreateOfflineExportMessageBinding.singleton;
			CdsProxyBindings.ProxyAspect116.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// Sets a message id on an offline export message, parallel to the message-log method near
		/// the top, but with separate Method metadata, binding and aspect.
		/// </summary>
		public SetHeliosMessageIdOnOfflineExportMessageResponse SetHeliosMessageIdOnOfflineExportMessage( SetHeliosMessageIdOnOfflineExportMessageRequest request )
		{
			var arguments = new Arguments<SetHeliosMessageIdOnOfflineExportMessageRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<SetHeliosMessageIdOnOfflineExportMessageResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391814L );
			invocation.Method = CdsProxyBindings.SetHeliosMessageIdOnOfflineExportMessageMethod;
			invocation.TypedBinding = SetHeliosMessageIdOnOfflineExportMessageBinding.singleton;
			CdsProxyBindings.ProxyAspect117.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// Returns a set of messages inside a single response object. Any paging or filtering lives
		/// in the request and is not interpreted here.
		/// </summary>
		public GetOfflineExportMessagesResponse GetOfflineExportMessages( GetOfflineExportMessagesRequest request )
		{
			var arguments = new Arguments<GetOfflineExportMessagesRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<GetOfflineExportMessagesResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391815L );
			invocation.Method = CdsProxyBindings.GetOfflineExportMessagesMethod;
			invocation.TypedBinding = OfflineExportMessagesBinding.singleton;
			CdsProxyBindings.ProxyAspect118.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// Uses the second-last identifier and ProxyAspect119.
		/// </summary>
		public GetSupplementaryExportDeclarationInformationResponse GetSupplementaryExportDeclarationInformation( GetSupplementaryExportDeclarationInformationRequest request )
		{
			var arguments = new Arguments<GetSupplementaryExportDeclarationInformationRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<GetSupplementaryExportDeclarationInformationResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391816L );
			invocation.Method = CdsProxyBindings.GetSupplementaryExportDeclarationInformationMethod;
			invocation.TypedBinding = SupplementaryExportDeclarationInformationBinding.singleton;
			CdsProxyBindings.ProxyAspect119.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
		
		/// <summary>
		/// The last method in this file. It has the highest identifier and ProxyAspect120, so a
		/// method added after it would continue both sequences.
		/// </summary>
		public GetCdsDeclarationInLastKnownAcceptedStateResponse GetCdsDeclarationInLastKnownAcceptedState( GetCdsDeclarationInLastKnownAcceptedStateRequest request )
		{
			var arguments = new Arguments<GetCdsDeclarationInLastKnownAcceptedStateRequest> { Arg0 = request };
			var invocation = new MethodInterceptionArgsImpl<GetCdsDeclarationInLastKnownAcceptedStateResponse>( this, arguments );
			invocation.DeclarationIdentifier = new DeclarationIdentifier( 8093356121119391817L );
			invocation.Method = CdsProxyBindings.GetCdsDeclarationInLastKnownAcceptedStateMethod;
			invocation.TypedBinding = DeclarationInLastKnownAcceptedStateBinding.singleton;
			// Same hand-off as every other method: the aspect receives the fully built invocation
			// and controls how the call completes.
			CdsProxyBindings.ProxyAspect120.OnInvoke( invocation );
			return invocation.TypedReturnValue;
		}
	}
}
