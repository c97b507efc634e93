using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.PlaceOfAction
{
    /// <summary>
    ///     Represents a PlaceOfAction lookup behaviour factory
    /// </summary>
    public class CtcPlaceOfActionLookupBehaviourFactory : ILookupBehaviourFactory<CtcPlaceOfActionViewObject>

    {
        #region Fields

        private readonly IUnityContainer m_ChildUnityContainer;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="CtcPlaceOfActionLookupBehaviourFactory" />
        ///     behaviour factory.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public CtcPlaceOfActionLookupBehaviourFactory(IUnityContainer unityContainer)
        {
            m_ChildUnityContainer = unityContainer.CreateChildContainer();
        }

        #endregion

        #region ILookupBehaviourFactory Members

        /// <summary>
        ///     Resolves the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public ILookupBehaviour<CtcPlaceOfActionViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<CtcPlaceOfActionViewObject>>(key);
        }

        /// <summary>
        ///     Registers the specified key.
        /// </summary>
        /// <typeparam name="TLookupBehaviour">The type of the look up behaviour.</typeparam>
        /// <param name="key">The key.</param>
        public void Register<TLookupBehaviour>(string key)
            where TLookupBehaviour : ILookupBehaviour<CtcPlaceOfActionViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<CtcPlaceOfActionViewObject>, TLookupBehaviour>(key);
        }

        /// <summary>
        ///     Resolves the specified grid look up behaviour.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public IGridLookupBehaviour<CtcPlaceOfActionViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CtcPlaceOfActionViewObject>>(key);
        }

        /// <summary>
        ///     Registers the grid look up behaviour.
        /// </summary>
        /// <typeparam name="TGridLookupBehaviour">The type of the grid look up behaviour.</typeparam>
        /// <param name="key">The key.</param>
        public void RegisterGrid<TGridLookupBehaviour>(string key)
            where TGridLookupBehaviour : IGridLookupBehaviour<CtcPlaceOfActionViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CtcPlaceOfActionViewObject>, TGridLookupBehaviour>(key);
        }

        #endregion
    }
}
