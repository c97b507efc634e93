/*
 * Keeps named lookup behaviours for the party control in a child Unity container created once per
 * factory. Register and RegisterGrid map a key to a concrete type, and Resolve and ResolveGrid
 * build an instance for that key. A key must therefore be registered before it is resolved.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours.DeclarationParty
{
    public class CdsDeclarationPartyLookupBehaviourFactory : ILookupBehaviourFactory<IPartyViewObject>
    {
        #region Instance Fields

        private readonly IUnityContainer m_ChildUnityContainer;

        #endregion

        #region Constructors

        public CdsDeclarationPartyLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            // Registrations land in the child container, so they stay out of the container passed
            // in, while the child can still resolve what its parent has registered.
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }

        #endregion

        #region Public Methods

        public ILookupBehaviour<IPartyViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<IPartyViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<IPartyViewObject>
        {
            // Registering the same key again replaces the earlier mapping. Plain and grid
            // behaviours are registered under different interfaces, so one key can serve both.
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<IPartyViewObject>, TLookupBehaviour>(key);
        }

        public IGridLookupBehaviour<IPartyViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<IPartyViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<IPartyViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<IPartyViewObject>, TGridLookupBehaviour>(key);
        }
        #endregion
    }
}
