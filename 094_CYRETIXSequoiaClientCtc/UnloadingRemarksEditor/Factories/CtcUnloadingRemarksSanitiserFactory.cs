using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Factories
{
    /// <summary>
    ///     Creates and returns an ordered list of <see cref="ICtcUnloadingRemarksSanitiser" />
    /// </summary>
    public interface ICtcUnloadingRemarksSanitiserFactory
    {
        /// <summary>
        ///     Create and return an ordered list of <see cref="ICtcUnloadingRemarksSanitiser" /> based
        ///     on their priorty
        /// </summary>
        /// <returns>The list of sanitisers</returns>
        IList<ICtcUnloadingRemarksSanitiser> GetUnloadingRemarksSanitisers();
    }

    /// <summary>
    ///     Default implementation of the <see cref="ICtcUnloadingRemarksSanitiserFactory" />
    /// </summary>
    public class CtcUnloadingRemarksSanitiserFactory : ICtcUnloadingRemarksSanitiserFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        ///     Construction based on the provided parameters
        /// </summary>
        /// <param name="unityContainer">The unity container, which can create any instances of the defined sanitizers</param>
        public CtcUnloadingRemarksSanitiserFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        ///     Create and return an ordered list of <see cref="ICtcUnloadingRemarksSanitiser" /> based
        ///     on their priorty
        /// </summary>
        /// <returns>The list of sanitisers</returns>
        public IList<ICtcUnloadingRemarksSanitiser> GetUnloadingRemarksSanitisers()
        {
            return m_UnityContainer.ResolveAll<ICtcUnloadingRemarksSanitiser>().ToList();
        }
    }
}
