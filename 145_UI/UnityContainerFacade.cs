/*
 * Adapts a Unity container to the IIocContainer interface by passing each resolve call straight to
 * the wrapped container, so callers depend only on IIocContainer while named resolution and
 * ResolveAll keep Unity's own behaviour.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Server.Installer
{
    public class UnityContainerFacade : IIocContainer
    {

        private readonly IUnityContainer m_UnityContainer;

        public UnityContainerFacade(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }


        public T Resolve<T>()
        {
            return m_UnityContainer.Resolve<T>();
        }

        public T Resolve<T>(string name)
        {
            return m_UnityContainer.Resolve<T>(name);
        }

        public IEnumerable<T> ResolveAll<T>()
        {
            return m_UnityContainer.ResolveAll<T>();
        }
    }
}
