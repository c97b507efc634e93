/*
 * Keeps string-keyed lookup behaviours for the declaration view object in a Unity child container
 * of its own. Register and RegisterGrid map a key to a concrete type, and Resolve and ResolveGrid
 * build an instance for that key. A key must therefore be registered before it is resolved.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Declaration
{
    public class CtcDeclarationLookupBehaviourFactory : ILookupBehaviourFactory<CtcDeclarationViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public CtcDeclarationLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            // The child container keeps these keyed registrations apart from the parent container,
            // while constructor dependencies can still come from the parent.
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }
        
        public ILookupBehaviour<CtcDeclarationViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<CtcDeclarationViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key)
            where TLookupBehaviour : ILookupBehaviour<CtcDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<CtcDeclarationViewObject>, TLookupBehaviour>(key);
        }

        /// <summary>
        /// Resolves against the grid interface, so it finds only keys added through RegisterGrid.
        /// </summary>
        public IGridLookupBehaviour<CtcDeclarationViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CtcDeclarationViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<CtcDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CtcDeclarationViewObject>, TGridLookupBehaviour>(key);
        }
    }
}
