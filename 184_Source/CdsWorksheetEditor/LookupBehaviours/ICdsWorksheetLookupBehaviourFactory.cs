/*
 * Builds lookup behaviours for the worksheet header view object from a private Unity child
 * container, by string key. Behaviours are mapped with Register or RegisterGrid and fetched with
 * Resolve or ResolveGrid, so a key must be registered before it is resolved. Because the
 * registrations live in the child container, the container passed in is left unchanged, while
 * dependencies can still be resolved from it.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.LookupBehaviours
{
    using Client.Infrastructure.Lookup;
    using Common.Domain;
    using Microsoft.Practices.Unity;
    using ViewObjects;

    internal class CdsWorksheetLookupBehaviourFactory : ILookupBehaviourFactory<CdsWorksheetViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public CdsWorksheetLookupBehaviourFactory(IUnityContainer container)
        {
            // Each factory instance gets its own child container, so two factories do not share
            // registrations.
            m_ChildUnityContainer = container.CreateChildContainer();
        }

        public ILookupBehaviour<CdsWorksheetViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<CdsWorksheetViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<CdsWorksheetViewObject>
        {
            // Registering under an existing key for the same interface replaces the earlier
            // mapping for later resolves.
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<CdsWorksheetViewObject>, TLookupBehaviour>(key);
        }

        public IGridLookupBehaviour<CdsWorksheetViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CdsWorksheetViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<CdsWorksheetViewObject>
        {
            // Grid behaviours use a separate interface type, so their keys do not collide with
            // those given to Register.
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CdsWorksheetViewObject>, TGridLookupBehaviour>(key);
        }
    }
}
