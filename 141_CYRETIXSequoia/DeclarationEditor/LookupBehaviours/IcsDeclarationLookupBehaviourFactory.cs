/*
 * Gives ICS declaration editing its own registry of named lookup behaviours, held in a Unity child
 * container made from the container passed in. Register and RegisterGrid map a key to a concrete
 * behaviour type. Resolve and ResolveGrid build an instance for that key, so each key must be
 * registered before it is resolved.
 */
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupBehaviours
{
    public class IcsDeclarationLookupBehaviourFactory : ILookupBehaviourFactory<IcsDeclarationViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public IcsDeclarationLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            // Registrations go into the child container and stay out of the parent. Dependencies
            // registered in the parent can still be resolved when a behaviour is built.
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }

        public ILookupBehaviour<IcsDeclarationViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<IcsDeclarationViewObject>>(key);
        }

        /// <summary>
        /// Registering an existing key again replaces its mapping. With no lifetime manager given,
        /// Unity builds a new instance on every Resolve.
        /// </summary>
        public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<IcsDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<IcsDeclarationViewObject>, TLookupBehaviour>(key);
        }

        public IGridLookupBehaviour<IcsDeclarationViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<IcsDeclarationViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<IcsDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<IcsDeclarationViewObject>, TGridLookupBehaviour>(key);
        }
    }
}
