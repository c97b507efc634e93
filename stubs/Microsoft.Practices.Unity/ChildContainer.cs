// Stand-in for Microsoft.Practices.Unity (Unity 1.2/2.x): the old CreateChildContainer, handed on to Unity 5's child container
// and seen under the old IUnityContainer.
using System;
using System.Collections.Generic;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity
{
    /// <summary>Unity 5's child container under the old <see cref="IUnityContainer"/>.</summary>
    internal sealed class ChildContainer : IUnityContainer
    {
        private readonly global::Unity.IUnityContainer m_Child;

        public ChildContainer(global::Unity.IUnityContainer child)
        {
            m_Child = child;
            m_Child.RegisterInstance(typeof(IUnityContainer), null, this, new ExternallyControlledLifetimeManager());
        }

        public global::Unity.IUnityContainer Parent => m_Child.Parent;

        public IEnumerable<IContainerRegistration> Registrations => m_Child.Registrations;

        public global::Unity.IUnityContainer RegisterType(Type registeredType, Type mappedToType, string name, ITypeLifetimeManager lifetimeManager, params global::Unity.Injection.InjectionMember[] injectionMembers)
        {
            m_Child.RegisterType(registeredType, mappedToType, name, lifetimeManager, injectionMembers);
            return this;
        }

        public global::Unity.IUnityContainer RegisterInstance(Type type, string name, object instance, IInstanceLifetimeManager lifetimeManager)
        {
            m_Child.RegisterInstance(type, name, instance, lifetimeManager);
            return this;
        }

        public global::Unity.IUnityContainer RegisterFactory(Type type, string name, Func<global::Unity.IUnityContainer, Type, string, object> factory, IFactoryLifetimeManager lifetimeManager)
        {
            m_Child.RegisterFactory(type, name, factory, lifetimeManager);
            return this;
        }

        public bool IsRegistered(Type type, string name) => m_Child.IsRegistered(type, name);

        /// <summary>
        /// A call with a type and a name binds to this member, not to the old-named Resolve
        /// extension, so its failure comes through as Unity 5's ResolutionFailedException; Unity
        /// 2's container threw its own ResolutionFailedException there.
        /// </summary>
        public object Resolve(Type type, string name, params global::Unity.Resolution.ResolverOverride[] overrides) => m_Child.Resolve(type, name, overrides);

        public object BuildUp(Type type, object existing, string name, params global::Unity.Resolution.ResolverOverride[] overrides) => m_Child.BuildUp(type, existing, name, overrides);

        public IUnityContainer CreateChildContainer() => new ChildContainer(m_Child.CreateChildContainer());

        global::Unity.IUnityContainer global::Unity.IUnityContainer.CreateChildContainer() => CreateChildContainer();

        public void Dispose() => m_Child.Dispose();
    }
}
