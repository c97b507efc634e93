/*
 * Keeps a private Unity child container in which CDS declaration lookup behaviours are registered
 * and resolved by string key. Plain and grid behaviours are mapped under separate interfaces, so
 * the same key may name one of each. Callers register a type first and then resolve it by that
 * key, and each resolve builds the behaviour with constructor dependencies taken from the
 * container chain.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;

    using Microsoft.Practices.Unity;

    public class CdsDeclarationLookupBehaviourFactory : ILookupBehaviourFactory<CdsDeclarationViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public CdsDeclarationLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            // The child container keeps these keyed registrations out of the parent while still
            // resolving dependencies that the parent provides.
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }

        public ILookupBehaviour<CdsDeclarationViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<CdsDeclarationViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key)
            where TLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<CdsDeclarationViewObject>, TLookupBehaviour>(key);
        }

        public IGridLookupBehaviour<CdsDeclarationViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CdsDeclarationViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key)
            where TGridLookupBehaviour : IGridLookupBehaviour<CdsDeclarationViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CdsDeclarationViewObject>, TGridLookupBehaviour>(
                key);
        }
    }
}
