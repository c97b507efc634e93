// Written for the build: the base of the method bindings the PostSharp weaver generated for the woven proxy files (no file held them).
using PostSharp.Aspects;
using PostSharp.Aspects.Internals;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    /// <summary>The body of a proxy method: it has none of its own, its aspect (ProxyAspectAttribute) hands the call on to the service.</summary>
    internal abstract class ProxyMethodBinding<TReturn> : MethodBinding<TReturn>
    {
        public override TReturn Invoke(ref object instance, Arguments arguments, object aspectArgs)
        {
            return default(TReturn);
        }
    }
}
