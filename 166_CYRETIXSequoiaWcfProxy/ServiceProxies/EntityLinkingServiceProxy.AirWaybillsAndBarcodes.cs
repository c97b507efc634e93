/*
 * Exposes fourteen IEntityLinkingService operations that link, unlink and look up air waybills,
 * barcode labels, consolidations and consignment security declarations against shipments and
 * consolidations. Each operation hands its request to a PostSharp method-interception aspect by
 * calling the private generic Intercept. It passes its request, a fixed long identifier, and its
 * own method handle, binding singleton and aspect, with the handle and aspect read from the static
 * EntityLinkingProxyCache. Intercept packs these into fresh PostSharp argument objects, runs the
 * aspect's OnInvoke and returns what the aspect left as the typed return value. Only the cache
 * entries and binding singletons are shared between calls.
 */
using System.Reflection;
using System.ServiceModel;
using PostSharp.Aspects;
using PostSharp.Aspects.Internals;
using PostSharp.ImplementationDetails;
using PostSharp.Reflection;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
  public partial class EntityLinkingServiceProxy : IEntityLinkingService
  {
    /// <summary>
    /// The identifiers in this part rise by one per method from this value, and the ProxyAspect
    /// fields run from 451 to 464 in the same order. A new method needs its own method handle,
    /// binding and aspect entry, because reusing another method's entries would give the aspect the
    /// wrong method.
    /// </summary>
    public LinkAirWaybillToShipmentResponse LinkAirWaybillToShipment(LinkAirWaybillToShipmentRequest request)
    {
      return Intercept(request, 8093356121120374825L, EntityLinkingProxyCache.LinkAirWaybillToShipmentMethod, LinkAirWaybillToShipmentBinding.singleton, EntityLinkingProxyCache.ProxyAspect451);
    }
    public UnLinkAirWaybillFromConsolidationResponse UnLinkAirWaybillFromConsolidation(UnLinkAirWaybillFromConsolidationRequest request)
    {
      return Intercept(request, 8093356121120374826L, EntityLinkingProxyCache.UnLinkAirWaybillFromConsolidationMethod, UnLinkAirWaybillFromConsolidationBinding.singleton, EntityLinkingProxyCache.ProxyAspect452);
    }
    public UnLinkAirWaybillFromShipmentResponse UnLinkAirWaybillFromShipment(UnLinkAirWaybillFromShipmentRequest request)
    {
      return Intercept(request, 8093356121120374827L, EntityLinkingProxyCache.UnLinkAirWaybillFromShipmentMethod, UnLinkAirWaybillFromShipmentBinding.singleton, EntityLinkingProxyCache.ProxyAspect453);
    }
    public GetShipmentLinkedToAirWaybillResponse GetShipmentLinkedToAirWaybill(GetShipmentLinkedToAirWaybillRequest request)
    {
      return Intercept(request, 8093356121120374828L, EntityLinkingProxyCache.GetShipmentLinkedToAirWaybillMethod, GetShipmentLinkedToAirWaybillBinding.singleton, EntityLinkingProxyCache.ProxyAspect454);
    }
    public GetConsolidationLinkedToAirWaybillResponse GetConsolidationLinkedToAirWaybill(GetConsolidationLinkedToAirWaybillRequest request)
    {
      return Intercept(request, 8093356121120374829L, EntityLinkingProxyCache.GetConsolidationLinkedToAirWaybillMethod, GetConsolidationLinkedToAirWaybillBinding.singleton, EntityLinkingProxyCache.ProxyAspect455);
    }
    public LinkBarcodeLabelToShipmentResponse LinkBarcodeLabelToShipment(LinkBarcodeLabelToShipmentRequest request)
    {
      return Intercept(request, 8093356121120374830L, EntityLinkingProxyCache.LinkBarcodeLabelToShipmentMethod, LinkBarcodeLabelToShipmentBinding.singleton, EntityLinkingProxyCache.ProxyAspect456);
    }
    public UnlinkBarcodeLabelFromShipmentResponse UnlinkBarcodeLabelFromShipment(UnlinkBarcodeLabelFromShipmentRequest request)
    {
      return Intercept(request, 8093356121120374831L, EntityLinkingProxyCache.UnlinkBarcodeLabelFromShipmentMethod, UnlinkBarcodeLabelFromShipmentBinding.singleton, EntityLinkingProxyCache.ProxyAspect457);
    }
    public GetBarcodeLabelLinkedToShipmentResponse GetBarcodeLabelLinkedToShipment(GetBarcodeLabelLinkedToShipmentRequest request)
    {
      return Intercept(request, 8093356121120374832L, EntityLinkingProxyCache.GetBarcodeLabelLinkedToShipmentMethod, GetBarcodeLabelLinkedToShipmentBinding.singleton, EntityLinkingProxyCache.ProxyAspect458);
    }
    public LinkBarcodeLabelToConsolidationResponse LinkBarcodeLabelToConsolidation(LinkBarcodeLabelToConsolidationRequest request)
    {
      return Intercept(request, 8093356121120374833L, EntityLinkingProxyCache.LinkBarcodeLabelToConsolidationMethod, LinkBarcodeLabelToConsolidationBinding.singleton, EntityLinkingProxyCache.ProxyAspect459);
    }
    public UnlinkBarcodeLabelFromConsolidationResponse UnlinkBarcodeLabelFromConsolidation(UnlinkBarcodeLabelFromConsolidationRequest request)
    {
      return Intercept(request, 8093356121120374834L, EntityLinkingProxyCache.UnlinkBarcodeLabelFromConsolidationMethod, UnlinkBarcodeLabelFromConsolidationBinding.singleton, EntityLinkingProxyCache.ProxyAspect460);
    }
    public GetBarcodeLabelLinkedToConsolidationResponse GetBarcodeLabelLinkedToConsolidation(GetBarcodeLabelLinkedToConsolidationRequest request)
    {
      return Intercept(request, 8093356121120374835L, EntityLinkingProxyCache.GetBarcodeLabelLinkedToConsolidationMethod, GetBarcodeLabelLinkedToConsolidationBinding.singleton, EntityLinkingProxyCache.ProxyAspect461);
    }
    public GetConsolidationAssociatedToShipmentResponse GetConsolidationAssociatedToShipment(GetConsolidationAssociatedToShipmentRequest request)
    {
      return Intercept(request, 8093356121120374836L, EntityLinkingProxyCache.GetConsolidationAssociatedToShipmentMethod, GetConsolidationAssociatedToShipmentBinding.singleton, EntityLinkingProxyCache.ProxyAspect462);
    }
    public LinkConsignmentSecurityDeclarationToShipmentResponse LinkConsignmentSecurityDeclarationToShipment(LinkConsignmentSecurityDeclarationToShipmentRequest request)
    {
      return Intercept(request, 8093356121120374837L, EntityLinkingProxyCache.LinkConsignmentSecurityDeclarationToShipmentMethod, LinkConsignmentSecurityDeclarationToShipmentBinding.singleton, EntityLinkingProxyCache.ProxyAspect463);
    }
    public UnlinkConsignmentSecurityDeclarationFromShipmentResponse UnlinkConsignmentSecurityDeclarationFromShipment(UnlinkConsignmentSecurityDeclarationFromShipmentRequest request)
    {
      return Intercept(request, 8093356121120374838L, EntityLinkingProxyCache.UnlinkConsignmentSecurityDeclarationFromShipmentMethod, UnlinkConsignmentSecurityDeclarationFromShipmentBinding.singleton, EntityLinkingProxyCache.ProxyAspect464);
    }

    /// <summary>
    /// Generic over request and response, so one helper serves every operation. TResponse is
    /// inferred from the MethodBinding&lt;TResponse&gt; each caller passes, which ties the return
    /// type to that binding.
    /// </summary>
    private TResponse Intercept<TRequest, TResponse>(TRequest request, long declarationId, MethodBase method, MethodBinding<TResponse> binding, IMethodInterceptionAspect aspect)
    {
      // PostSharp's Arguments<T> holds a single argument as Arg0, which matches the one request
      // parameter each operation has.
      Arguments<TRequest> arguments = new Arguments<TRequest>();
      arguments.Arg0 = request;
      // Passing this makes the proxy instance the target the aspect sees. The args object is new
      // on each call, so concurrent calls share no argument state.
      MethodInterceptionArgsImpl<TResponse> args = new MethodInterceptionArgsImpl<TResponse>(this, arguments);
      args.DeclarationIdentifier = new DeclarationIdentifier(declarationId);
      args.Method = method;
      args.TypedBinding = binding;
      // Every field is set before this call so the aspect sees the full context. An exception from
      // OnInvoke is not caught here and passes to the operation's caller.
      aspect.OnInvoke(args);
      // The result is only what the aspect stored during OnInvoke, because Intercept adds no
      // fallback of its own.
      return args.TypedReturnValue;
    }
  }
}
