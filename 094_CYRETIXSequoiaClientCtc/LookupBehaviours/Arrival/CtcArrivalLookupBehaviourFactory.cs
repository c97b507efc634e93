/*
 * Keeps string-keyed lookup behaviours for the arrival view object in a Unity child container of
 * its own. Register and RegisterGrid map a key to a concrete type, and Resolve and ResolveGrid
 * build an instance for that key. A key must therefore be registered before it is resolved.
 */
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Arrival
{
    public class CtcArrivalLookupBehaviourFactory : ILookupBehaviourFactory<CtcArrivalViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public CtcArrivalLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            // A child container keeps these keyed registrations out of the parent, while resolving
            // can still draw constructor dependencies from the parent.
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }
        
        public ILookupBehaviour<CtcArrivalViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<CtcArrivalViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key)
            where TLookupBehaviour : ILookupBehaviour<CtcArrivalViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<CtcArrivalViewObject>, TLookupBehaviour>(key);
        }

        /// <summary>
        /// Grid behaviours are registered under their own interface, so a key added with Register
        /// is not found by ResolveGrid, and the reverse holds too.
        /// </summary>
        public IGridLookupBehaviour<CtcArrivalViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CtcArrivalViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<CtcArrivalViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CtcArrivalViewObject>, TGridLookupBehaviour>(key);
        }
    }
}
