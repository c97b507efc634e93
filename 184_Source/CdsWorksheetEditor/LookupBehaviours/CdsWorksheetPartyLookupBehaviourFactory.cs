/*
 * Builds lookup behaviours for worksheet party view objects from a private Unity child container,
 * keyed by string names. Register or RegisterGrid must map a key before Resolve or ResolveGrid can
 * ask for it. Registrations go into the child and not into the container that was passed in, so
 * they do not leak to other consumers.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.LookupBehaviours
{
    using Client.Infrastructure.Lookup;
    using Common.Domain;
    using Microsoft.Practices.Unity;
    using ViewObjects;

    public class CdsWorksheetPartyLookupBehaviourFactory : ILookupBehaviourFactory<CdsWorksheetPartyViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public CdsWorksheetPartyLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            // A child container can still resolve a behaviour's constructor dependencies, such as
            // ILookupHandler, from its parent.
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }

        public ILookupBehaviour<CdsWorksheetPartyViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<CdsWorksheetPartyViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<CdsWorksheetPartyViewObject>
        {
            // Plain and grid behaviours are registered under different interface types, so the
            // same key may name one of each without clashing.
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<CdsWorksheetPartyViewObject>, TLookupBehaviour>(key);
        }

        public IGridLookupBehaviour<CdsWorksheetPartyViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CdsWorksheetPartyViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<CdsWorksheetPartyViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CdsWorksheetPartyViewObject>, TGridLookupBehaviour>(key);
        }
    }
}
