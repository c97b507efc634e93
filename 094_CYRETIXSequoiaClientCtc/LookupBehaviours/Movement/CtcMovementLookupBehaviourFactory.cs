using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Movement
{
    /// <summary>
    ///     Represents a CtcMovementLookup behaviour factory
    /// </summary>
    public class CtcMovementLookupBehaviourFactory : ILookupBehaviourFactory<CtcMovementViewObject>
    {
        #region Fields

        private readonly IUnityContainer m_ChildUnityContainer;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="CtcMovementLookupBehaviourFactory" />
        ///     behaviour factory.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public CtcMovementLookupBehaviourFactory(IUnityContainer unityContainer)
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
        public ILookupBehaviour<CtcMovementViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<CtcMovementViewObject>>(key);
        }

        /// <summary>
        ///     Registers the specified key.
        /// </summary>
        /// <typeparam name="TLookupBehaviour">The type of the look up behaviour.</typeparam>
        /// <param name="key">The key.</param>
        public void Register<TLookupBehaviour>(string key)
            where TLookupBehaviour : ILookupBehaviour<CtcMovementViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<CtcMovementViewObject>, TLookupBehaviour>(key);
        }

        /// <summary>
        ///     Resolves the specified grid look up behaviour.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public IGridLookupBehaviour<CtcMovementViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CtcMovementViewObject>>(key);
        }

        /// <summary>
        ///     Registers the grid look up behaviour.
        /// </summary>
        /// <typeparam name="TGridLookupBehaviour">The type of the grid look up behaviour.</typeparam>
        /// <param name="key">The key.</param>
        public void RegisterGrid<TGridLookupBehaviour>(string key)
            where TGridLookupBehaviour : IGridLookupBehaviour<CtcMovementViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CtcMovementViewObject>, TGridLookupBehaviour>(key);
        }

        #endregion
    }
}
