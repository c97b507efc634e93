using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Server.Client
{
    /// <summary>
    /// Gets the service clients registered in the container (each with its endpoint name); the constructor overrides
    /// (e.g. the caller's <see cref="CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential"/>) replace the
    /// client's constructor parameters of their type.
    /// </summary>
    public class ServiceClientFactory : IServiceClientFactory
    {
        private readonly IUnityContainer m_Container;

        public ServiceClientFactory(IUnityContainer container)
        {
            m_Container = container;
        }

        public TServiceClient GetServiceClient<TServiceClient>(params object[] constructorOverrides) where TServiceClient : IServiceClient
        {
            var overrides = (constructorOverrides ?? new object[0]).Where(value => value != null)
                .SelectMany(value => TypesOf(value.GetType()).Select(type => new global::Unity.Resolution.ParameterOverride(type, value)))
                .ToArray<global::Unity.Resolution.ResolverOverride>();
            return m_Container.Resolve<TServiceClient>(overrides);
        }

        /// <summary>The parameter types a value fits: its own type, its base types and its interfaces.</summary>
        private static IEnumerable<Type> TypesOf(Type type)
        {
            for (var baseType = type; baseType != null && baseType != typeof(object); baseType = baseType.BaseType)
            {
                yield return baseType;
            }
            foreach (var interfaceType in type.GetInterfaces())
            {
                yield return interfaceType;
            }
        }
    }
}
