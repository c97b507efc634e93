using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupBehaviours
{
    /// <summary>
    /// A <see cref="IcsDeclarationPartyLookupBehaviourFactory"/> is a class used as factory to create and obtain <see cref="ILookupBehaviour{IcsPartyViewObject}"/>.
    /// </summary>
    public class IcsDeclarationPartyLookupBehaviourFactory : ILookupBehaviourFactory<IcsPartyViewObject>
    {
        #region Fields

        private readonly IUnityContainer m_ChildUnityContainer;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="IcsDeclarationPartyLookupBehaviourFactory"/> class.
        /// </summary>
        public IcsDeclarationPartyLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }

        #endregion

        #region Implementation of ILookupBehaviourFactory

        /// <summary>
        /// Resolves a <see cref="ILookupBehaviour{IcsPartyViewObject}"/>
        /// </summary>
        /// <param name="key">Key for the <see cref="ILookupBehaviour{IcsPartyViewObject}"/></param>
        /// <returns><see cref="ILookupBehaviour{IcsPartyViewObject}"/></returns>
        public ILookupBehaviour<IcsPartyViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<IcsPartyViewObject>>(key);
        }

        /// <summary>
        /// Registers a <see cref="ILookupBehaviour{IcsPartyViewObject}"/> for use in the factory.
        /// </summary>
        /// <param name="key">Key to be used for later retrieval.</param>
        /// <typeparam name="TLookupBehaviour">Type of <see cref="ILookupBehaviour{IcsPartyViewObject}"/>.</typeparam>
        public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<IcsPartyViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<IcsPartyViewObject>, TLookupBehaviour>(key);
        }

        /// <summary>
        /// Resolves a <see cref="IGridLookupBehaviour{IcsPartyViewObject}"/>
        /// </summary>
        /// <param name="key">Key for the <see cref="IGridLookupBehaviour{IcsPartyViewObject}"/></param>
        /// <returns><see cref="IGridLookupBehaviour{IcsPartyViewObject}"/></returns>
        public IGridLookupBehaviour<IcsPartyViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<IcsPartyViewObject>>(key);
        }

        /// <summary>
        /// Registers a <see cref="IGridLookupBehaviour{IcsPartyViewObject}"/> for use in the factory.
        /// </summary>
        /// <param name="key">Key to be used for later retrieval.</param>
        /// <typeparam name="TGridLookupBehaviour">Type of <see cref="IGridLookupBehaviour{IcsPartyViewObject}"/>.</typeparam>
        public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<IcsPartyViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<IcsPartyViewObject>, TGridLookupBehaviour>(key);
        }

        #endregion
    }
}
