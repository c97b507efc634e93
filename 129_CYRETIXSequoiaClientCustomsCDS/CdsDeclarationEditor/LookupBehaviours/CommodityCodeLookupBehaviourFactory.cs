/*
 * Keeps a private registry of lookup behaviours for item view objects, keyed by string. The
 * registrations live in a Unity child container. Callers register a behaviour type under a key and
 * later resolve a new instance by that key. Plain and grid behaviours are mapped under separate
 * interfaces, so a key registered through Register is not found through ResolveGrid.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using Microsoft.Practices.Unity;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class CommodityCodeLookupBehaviourFactory : ILookupBehaviourFactory<IHostImportExportItemsViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public CommodityCodeLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            // A child container keeps these keyed registrations out of the parent. Resolved
            // behaviours can still get their constructor dependencies from the parent.
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }

        public ILookupBehaviour<IHostImportExportItemsViewObject> Resolve(string key)
        {
            // If no registration for this interface exists under the key, Unity raises a
            // resolution failure rather than returning null.
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<IHostImportExportItemsViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<IHostImportExportItemsViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<IHostImportExportItemsViewObject>, TLookupBehaviour>(key);
        }

        public IGridLookupBehaviour<IHostImportExportItemsViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<IHostImportExportItemsViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<IHostImportExportItemsViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<IHostImportExportItemsViewObject>, TGridLookupBehaviour>(key);
        }
    }
}
