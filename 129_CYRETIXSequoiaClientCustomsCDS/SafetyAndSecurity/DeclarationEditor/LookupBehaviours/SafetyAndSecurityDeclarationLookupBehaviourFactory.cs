/*
 * Keeps named lookup behaviours for the declaration editor in a private child of the injected
 * Unity container. Register and RegisterGrid map a key to a behaviour type. Resolve and
 * ResolveGrid build an instance for that same key, so a key has to be registered, here or in the
 * parent container, before it is resolved.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.LookupBehaviours
{
    public class SafetyAndSecurityDeclarationLookupBehaviourFactory : ILookupBehaviourFactory<SafetyAndSecurityDeclarationViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public SafetyAndSecurityDeclarationLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            // The child container keeps these keyed registrations out of the parent. Resolution
            // can still fall back to the parent's registrations, which also supply each
            // behaviour's constructor dependencies.
            m_ChildUnityContainer = unityContainer.CreateChildContainer();

        }

        public ILookupBehaviour<SafetyAndSecurityDeclarationViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<SafetyAndSecurityDeclarationViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<SafetyAndSecurityDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<SafetyAndSecurityDeclarationViewObject>, TLookupBehaviour>(key);
        }

        public IGridLookupBehaviour<SafetyAndSecurityDeclarationViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<SafetyAndSecurityDeclarationViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<SafetyAndSecurityDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<SafetyAndSecurityDeclarationViewObject>,TGridLookupBehaviour>(key);
        }
    }
}
