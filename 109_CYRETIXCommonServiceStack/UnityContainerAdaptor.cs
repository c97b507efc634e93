/*
 * Lets ServiceStack resolve dependencies from a Unity container. Resolve lets failures propagate,
 * TryResolve turns a Unity resolution failure into the type's default value, and Release does
 * nothing, which leaves instance lifetimes to Unity.
 */
using Microsoft.Practices.Unity;
using ServiceStack.Configuration;

namespace CYRETIX.Common.ServiceStack
{
    public class UnityContainerAdaptor : IContainerAdapter
    {
        private readonly IUnityContainer m_UnityContainer;

        #region Construction

        public UnityContainerAdaptor(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        #endregion

        #region Methods

        #region IContainerAdapter implementation.

        public T TryResolve<T>()
        {
            try
            {
                return m_UnityContainer.Resolve<T>();
            }
            catch(ResolutionFailedException)
            {
                // Null for reference types. Exceptions other than ResolutionFailedException still
                // propagate.
                return default(T);
            }
        }

        public T Resolve<T>()
        {
            return m_UnityContainer.Resolve<T>();
        }

        public void Release(object instance)
        {            
        }

        #endregion

        #endregion
    }
}
