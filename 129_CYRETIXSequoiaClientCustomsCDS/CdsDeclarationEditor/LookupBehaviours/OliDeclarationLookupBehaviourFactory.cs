/*
 * Keeps a string-keyed registry of lookup behaviours for the offline import declaration view
 * object, held in its own Unity child container. Register and RegisterGrid map a behaviour type to
 * a key. Resolve and ResolveGrid then build an instance for that key from the matching interface
 * mapping. The two mappings are separate, so each key must be resolved through the same pair it
 * was registered with.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration;
using Microsoft.Practices.Unity;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class OliDeclarationLookupBehaviourFactory : ILookupBehaviourFactory<CdsOfflineImportDeclarationViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public OliDeclarationLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            // The child container isolates these keyed registrations from the parent. Dependencies
            // the behaviours need are still resolved from the parent.
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }

        public ILookupBehaviour<CdsOfflineImportDeclarationViewObject> Resolve(string key)
        {
            // An unregistered key makes Unity raise a resolution failure rather than return null.
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<CdsOfflineImportDeclarationViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<CdsOfflineImportDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<CdsOfflineImportDeclarationViewObject>, TLookupBehaviour>(key);
        }

        public IGridLookupBehaviour<CdsOfflineImportDeclarationViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CdsOfflineImportDeclarationViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<CdsOfflineImportDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CdsOfflineImportDeclarationViewObject>, TGridLookupBehaviour>(key);
        }
    }
}
