using System;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Composite.WinForms.Unity
{
    /// <summary>
    /// Container helpers used by the WinForms bootstrapper.
    /// </summary>
    public static class UnityExtension
    {
        /// <summary>
        /// Creates the application's container.
        /// </summary>
        public static IUnityContainer CreateUnityContainer()
        {
            return new UnityContainer();
        }

        /// <summary>
        /// Resolves an instance of <typeparamref name="T"/>, or returns the default value when it cannot be resolved.
        /// </summary>
        public static T TryResolve<T>(this IUnityContainer container)
        {
            var resolved = new UnityContainerAdapter(container).TryResolve(typeof(T));
            return resolved == null ? default(T) : (T)resolved;
        }

        /// <summary>
        /// Tells whether the type has a default (unnamed) registration in the container.
        /// </summary>
        public static bool IsTypeRegistered(this IUnityContainer container, Type type)
        {
            return container.IsRegistered(type);
        }
    }

    /// <summary>
    /// Added to the container by the bootstrapper. The registrations it used to track are kept by the container itself,
    /// which <see cref="UnityExtension.IsTypeRegistered"/> asks.
    /// </summary>
    public class UnityBootstrapperExtension : UnityContainerExtension
    {
        protected override void Initialize()
        {
        }
    }

    /// <summary>
    /// The Unity container seen as the library's <see cref="IContainerFacade"/> (modules are created through it).
    /// </summary>
    public class UnityContainerAdapter : IContainerFacade
    {
        private readonly IUnityContainer m_Container;

        public UnityContainerAdapter(IUnityContainer container)
        {
            m_Container = container;
        }

        public object Resolve(Type type)
        {
            return m_Container.Resolve(type);
        }

        public object TryResolve(Type type)
        {
            try
            {
                return m_Container.Resolve(type);
            }
            catch (ResolutionFailedException)
            {
                return null;
            }
        }
    }
}
