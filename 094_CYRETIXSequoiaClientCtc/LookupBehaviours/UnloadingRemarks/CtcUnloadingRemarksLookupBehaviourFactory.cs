using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.UnloadingRemarks
{
    /// <summary>
    ///     Represents a CtcUnloadingRemarks lookup behaviour factory
    /// </summary>
    public class CtcUnloadingRemarksLookupBehaviourFactory : ILookupBehaviourFactory<CtcUnloadingRemarksViewObject>
    {
        #region Fields

        private readonly IUnityContainer m_ChildUnityContainer;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="CtcUnloadingRemarksLookupBehaviourFactory" />
        ///     behaviour factory.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public CtcUnloadingRemarksLookupBehaviourFactory(IUnityContainer unityContainer)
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
        public ILookupBehaviour<CtcUnloadingRemarksViewObject> Resolve(string key)
        {
            return m_ChildUnityContainer.Resolve<ILookupBehaviour<CtcUnloadingRemarksViewObject>>(key);
        }

        /// <summary>
        ///     Registers the specified key.
        /// </summary>
        /// <typeparam name="TLookupBehaviour">The type of the look up behaviour.</typeparam>
        /// <param name="key">The key.</param>
        public void Register<TLookupBehaviour>(string key)
            where TLookupBehaviour : ILookupBehaviour<CtcUnloadingRemarksViewObject>
        {
            m_ChildUnityContainer.RegisterType<ILookupBehaviour<CtcUnloadingRemarksViewObject>, TLookupBehaviour>(key);
        }

        /// <summary>
        ///     Resolves the specified grid look up behaviour.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public IGridLookupBehaviour<CtcUnloadingRemarksViewObject> ResolveGrid(string key)
        {
            return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CtcUnloadingRemarksViewObject>>(key);
        }

        /// <summary>
        ///     Registers the grid look up behaviour.
        /// </summary>
        /// <typeparam name="TGridLookupBehaviour">The type of the grid look up behaviour.</typeparam>
        /// <param name="key">The key.</param>
        public void RegisterGrid<TGridLookupBehaviour>(string key)
            where TGridLookupBehaviour : IGridLookupBehaviour<CtcUnloadingRemarksViewObject>
        {
            m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CtcUnloadingRemarksViewObject>, TGridLookupBehaviour>(key);
        }

        #endregion
    }
}
