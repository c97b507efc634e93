namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// This class is used by applications to access instances of <see cref="ILookupBehaviour{T}"/> implementations using a key.
    /// Note the key is used to register to the container, so the implementation will need to use the same key to resolve the ILookupBehaviour implementation.
    /// </summary>
    public class CdsDeclarationItemFavouriteLookupBehaviourFactory : ILookupBehaviourFactory<CdsDeclarationItemFavouriteViewObject>
    {
        private readonly IUnityContainer m_ChildUnityContainer;

        public CdsDeclarationItemFavouriteLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            this.m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }

        public ILookupBehaviour<CdsDeclarationItemFavouriteViewObject> Resolve(string key)
        {
            return this.m_ChildUnityContainer.Resolve<ILookupBehaviour<CdsDeclarationItemFavouriteViewObject>>(key);
        }

        public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<CdsDeclarationItemFavouriteViewObject>
        {
            this.m_ChildUnityContainer.RegisterType<ILookupBehaviour<CdsDeclarationItemFavouriteViewObject>, TLookupBehaviour>(key);
        }

        public IGridLookupBehaviour<CdsDeclarationItemFavouriteViewObject> ResolveGrid(string key)
        {
            return this.m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CdsDeclarationItemFavouriteViewObject>>(key);
        }

        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<CdsDeclarationItemFavouriteViewObject>
        {
            this.m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CdsDeclarationItemFavouriteViewObject>, TGridLookupBehaviour>(key);
        }
    }
}
