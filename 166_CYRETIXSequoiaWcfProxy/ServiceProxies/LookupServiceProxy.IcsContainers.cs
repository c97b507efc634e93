/*
 * Routes five lookup calls through a method-interception aspect rather than running them directly.
 * Each public method passes InvokeThroughAspect its request, a declaration id, a cached method
 * handle, a binding singleton and an aspect instance held by LookupProxyCache. InvokeThroughAspect
 * wraps the request as the only argument and builds interception args with this proxy as the
 * instance. It then hands the args to the aspect's OnInvoke and returns the typed return value the
 * aspect leaves behind.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
    using PostSharp.Aspects;
    using PostSharp.Aspects.Internals;
    using PostSharp.ImplementationDetails;
    using PostSharp.Reflection;
    using System.Reflection;

    /// <summary>
    /// Proxy implementation for <see cref="ILookupService"/>.
    /// </summary>
    public partial class LookupServiceProxy : ILookupService
    {
        #region ILookupService Members

        /// <inheritdoc />
        public Service.Contracts.LookupService.DataContracts.GetIcsContainerSupplierTypeCodeLookupsResponse GetIcsContainerSupplierTypeCodeLookups(Service.Contracts.LookupService.DataContracts.GetIcsContainerSupplierTypeCodeLookupsRequest request)
        {
            // The five operations differ only in the values they pass. Here the id ends in 873 and
            // the aspect is ProxyAspect927, and the next method uses 874 and 928. The id, method,
            // binding and aspect must match one another, because a mismatched binding would run a
            // different operation under this method's name.
            return this.InvokeThroughAspect(
                request,
                8093356121121095873L,
                LookupProxyCache.IcsContainerSupplierTypeCodeLookupsMethod,
                IcsContainerSupplierTypeCodeBinding.singleton,
                LookupProxyCache.ProxyAspect927);
        }

        /// <inheritdoc />
        public Service.Contracts.LookupService.DataContracts.GetIcsContainerPackedStatusLookupsResponse GetIcsContainerPackedStatusLookups(Service.Contracts.LookupService.DataContracts.GetIcsContainerPackedStatusLookupsRequest request)
        {
            return this.InvokeThroughAspect(
                request,
                8093356121121095874L,
                LookupProxyCache.IcsContainerPackedStatusLookupsMethod,
                GetIcsContainerPackedStatusBinding.singleton,
                LookupProxyCache.ProxyAspect928);
        }

        /// <inheritdoc />
        public Service.Contracts.LookupService.DataContracts.GetIcsDeclarationTemplateLookupResponse GetIcsDeclarationTemplateLookups(Service.Contracts.LookupService.DataContracts.GetIcsDeclarationTemplateLookupRequest request)
        {
            return this.InvokeThroughAspect(
                request,
                8093356121121095875L,
                LookupProxyCache.IcsDeclarationTemplateLookupsMethod,
                GetIcsDeclarationTemplateBinding.singleton,
                LookupProxyCache.ProxyAspect929);
        }

        /// <inheritdoc />
        public Service.Contracts.LookupService.DataContracts.GetAccountContactLookupsResponse GetAccountContactLookups(Service.Contracts.LookupService.DataContracts.GetAccountContactLookupsRequest request)
        {
            return this.InvokeThroughAspect(
                request,
                8093356121121095876L,
                LookupProxyCache.AccountContactLookupsMethod,
                GetAccountContactBinding.singleton,
                LookupProxyCache.ProxyAspect930);
        }

        /// <inheritdoc />
        public Service.Contracts.LookupService.DataContracts.GetInventoryLinkedExportQuasalixErrorCodeLookupsResponse GetInventoryLinkedExportQuasalixErrorCodeLookups(Service.Contracts.LookupService.DataContracts.GetInventoryLinkedExportQuasalixErrorCodeLookupsRequest request)
        {
            return this.InvokeThroughAspect(
                request,
                8093356121121095877L,
                LookupProxyCache.InventoryLinkedExportQuasalixErrorCodeLookupsMethod,
                GetInventoryLinkedExportQuasalixErrorCodeBinding.singleton,
                LookupProxyCache.ProxyAspect931);
        }

        #endregion

        /// <summary>
        /// Passes a single-argument call to its interception aspect and returns the result the aspect produced.
        /// </summary>
        private TResponse InvokeThroughAspect<TRequest, TResponse>(
            TRequest request,
            long declarationId,
            MethodBase method,
            MethodBinding<TResponse> binding,
            IMethodInterceptionAspect aspect)
        {
            // The request becomes Arg0, the single argument slot, which is where the aspect and
            // the binding read it.
            var arguments = new Arguments<TRequest>();
            arguments.Arg0 = request;

            // Passing this makes the proxy the target instance, so the binding runs against this
            // object.
            var interceptionArgs = new MethodInterceptionArgsImpl<TResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(declarationId);
            interceptionArgs.Method = method;
            // The aspect uses the binding to go on to the underlying operation. It is typed to
            // TResponse so the result needs no cast.
            interceptionArgs.TypedBinding = binding;

            // Every property above has to be set before this call, since the aspect reads them
            // during OnInvoke. Nothing here catches exceptions, so any exception the aspect throws
            // reaches the caller.
            aspect.OnInvoke(interceptionArgs);
            // The caller receives whatever the aspect stored, whether that came from proceeding
            // through the binding or from the aspect setting a value itself.
            return interceptionArgs.TypedReturnValue;
        }
    }
}
