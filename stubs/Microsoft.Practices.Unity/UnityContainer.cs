// Stand-in for Microsoft.Practices.Unity (Unity 1.2/2.x): the old names handed on to Unity 5.11 (package Unity, namespace Unity).
using System;
using System.Collections.Generic;
using Unity.Injection;
using Unity.Lifetime;
using Unity.Resolution;

namespace Microsoft.Practices.Unity
{
    /// <summary>The old container interface: Unity 5's, under the old name.</summary>
    public interface IUnityContainer : global::Unity.IUnityContainer
    {
        /// <summary>A child container: it resolves what its parent holds, and what is registered in it stays in it.</summary>
        new IUnityContainer CreateChildContainer();
    }

    /// <summary>Unity 5's container, also resolvable under the old <see cref="IUnityContainer"/>.</summary>
    public class UnityContainer : global::Unity.UnityContainer, IUnityContainer
    {
        public UnityContainer()
        {
            ((global::Unity.IUnityContainer)this).RegisterInstance(typeof(IUnityContainer), null, this, new ExternallyControlledLifetimeManager());
        }

        IUnityContainer IUnityContainer.CreateChildContainer() => new ChildContainer(((global::Unity.IUnityContainer)this).CreateChildContainer());
    }

    public class ContainerControlledLifetimeManager : global::Unity.Lifetime.ContainerControlledLifetimeManager
    {
    }

    public class InjectionConstructor : global::Unity.Injection.InjectionConstructor
    {
        public InjectionConstructor(params object[] parameterValues) : base(parameterValues)
        {
        }
    }

    public abstract class InjectionMember : global::Unity.Injection.InjectionMember
    {
    }

    public abstract class ResolverOverride : global::Unity.Resolution.ResolverOverride
    {
        protected ResolverOverride(string name) : base(name)
        {
        }
    }

    public class ParameterOverride : global::Unity.Resolution.ParameterOverride
    {
        public ParameterOverride(string parameterName, object parameterValue) : base(parameterName, parameterValue)
        {
        }
    }

    /// <summary>Thrown by the old-named resolve methods in place of Unity 5's exception, so that old catch clauses see it.</summary>
    [Serializable]
    public class ResolutionFailedException : global::Unity.ResolutionFailedException
    {
        public ResolutionFailedException(Type type, string name, global::Unity.ResolutionFailedException inner)
            : base(type, name, inner.Message, inner)
        {
        }
    }

    /// <summary>Marks a property or parameter to be resolved only when registered (Unity 5 does not read this old-named attribute).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.Field)]
    public sealed class OptionalDependencyAttribute : Attribute
    {
    }

    public abstract class UnityContainerExtension : global::Unity.Extension.UnityContainerExtension
    {
    }

    /// <summary>The Unity 1.2/2.x container methods, handed on to Unity 5's.</summary>
    public static class UnityContainerExtensions
    {
        private static IUnityContainer Old(global::Unity.IUnityContainer container) => (IUnityContainer)container;

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, params global::Unity.Injection.InjectionMember[] members)
            => Old(container.RegisterType(null, typeof(T), null, null, members));

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, ITypeLifetimeManager lifetime, params global::Unity.Injection.InjectionMember[] members)
            => Old(container.RegisterType(null, typeof(T), null, lifetime, members));

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, string name, params global::Unity.Injection.InjectionMember[] members)
            => Old(container.RegisterType(null, typeof(T), name, null, members));

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, string name, ITypeLifetimeManager lifetime, params global::Unity.Injection.InjectionMember[] members)
            => Old(container.RegisterType(null, typeof(T), name, lifetime, members));

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, params global::Unity.Injection.InjectionMember[] members) where TTo : TFrom
            => Old(container.RegisterType(typeof(TFrom), typeof(TTo), null, null, members));

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, ITypeLifetimeManager lifetime, params global::Unity.Injection.InjectionMember[] members) where TTo : TFrom
            => Old(container.RegisterType(typeof(TFrom), typeof(TTo), null, lifetime, members));

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, string name, params global::Unity.Injection.InjectionMember[] members) where TTo : TFrom
            => Old(container.RegisterType(typeof(TFrom), typeof(TTo), name, null, members));

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, string name, ITypeLifetimeManager lifetime, params global::Unity.Injection.InjectionMember[] members) where TTo : TFrom
            => Old(container.RegisterType(typeof(TFrom), typeof(TTo), name, lifetime, members));

        public static IUnityContainer RegisterType(this IUnityContainer container, Type type, params global::Unity.Injection.InjectionMember[] members)
            => Old(container.RegisterType(null, type, null, null, members));

        public static IUnityContainer RegisterType(this IUnityContainer container, Type from, Type to, params global::Unity.Injection.InjectionMember[] members)
            => Old(container.RegisterType(from, to, null, null, members));

        public static IUnityContainer RegisterType(this IUnityContainer container, Type from, Type to, string name, params global::Unity.Injection.InjectionMember[] members)
            => Old(container.RegisterType(from, to, name, null, members));

        public static IUnityContainer RegisterType(this IUnityContainer container, Type from, Type to, ITypeLifetimeManager lifetime, params global::Unity.Injection.InjectionMember[] members)
            => Old(container.RegisterType(from, to, null, lifetime, members));

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, T instance)
            => Old(container.RegisterInstance(typeof(T), null, instance, null));

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, T instance, IInstanceLifetimeManager lifetime)
            => Old(container.RegisterInstance(typeof(T), null, instance, lifetime));

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, string name, T instance)
            => Old(container.RegisterInstance(typeof(T), name, instance, null));

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, string name, T instance, IInstanceLifetimeManager lifetime)
            => Old(container.RegisterInstance(typeof(T), name, instance, lifetime));

        public static IUnityContainer RegisterInstance(this IUnityContainer container, Type type, object instance)
            => Old(container.RegisterInstance(type, null, instance, null));

        public static IUnityContainer RegisterInstance(this IUnityContainer container, Type type, object instance, IInstanceLifetimeManager lifetime)
            => Old(container.RegisterInstance(type, null, instance, lifetime));

        public static IUnityContainer RegisterInstance(this IUnityContainer container, Type type, string name, object instance)
            => Old(container.RegisterInstance(type, name, instance, null));

        public static T Resolve<T>(this IUnityContainer container, params global::Unity.Resolution.ResolverOverride[] overrides)
            => (T)Resolve(container, typeof(T), null, overrides);

        public static T Resolve<T>(this IUnityContainer container, string name, params global::Unity.Resolution.ResolverOverride[] overrides)
            => (T)Resolve(container, typeof(T), name, overrides);

        public static object Resolve(this IUnityContainer container, Type type, params global::Unity.Resolution.ResolverOverride[] overrides)
            => Resolve(container, type, null, overrides);

        private static object Resolve(IUnityContainer container, Type type, string name, global::Unity.Resolution.ResolverOverride[] overrides)
        {
            try
            {
                return container.Resolve(type, name, overrides);
            }
            catch (global::Unity.ResolutionFailedException ex) when (!(ex is ResolutionFailedException))
            {
                throw new ResolutionFailedException(type, name, ex);
            }
        }

        public static IEnumerable<T> ResolveAll<T>(this IUnityContainer container, params global::Unity.Resolution.ResolverOverride[] overrides)
            => global::Unity.UnityContainerExtensions.ResolveAll<T>(container, overrides);

        public static IEnumerable<object> ResolveAll(this IUnityContainer container, Type type, params global::Unity.Resolution.ResolverOverride[] overrides)
            => global::Unity.UnityContainerExtensions.ResolveAll(container, type, overrides);

        public static bool IsRegistered<T>(this IUnityContainer container) => container.IsRegistered(typeof(T), null);

        public static bool IsRegistered<T>(this IUnityContainer container, string name) => container.IsRegistered(typeof(T), name);

        public static bool IsRegistered(this IUnityContainer container, Type type) => container.IsRegistered(type, null);

        /// <summary>The named registration of T, or null when there is none (139's CodeLookupImpl, 125's MessageFacadeFactory, 140, 157 and 186 test for null).</summary>
        public static T GetInstance<T>(this IUnityContainer container, string name)
            => container.IsRegistered(typeof(T), name) ? container.Resolve<T>(name) : default(T);

        /// <summary>
        /// Unlike the Resolve methods above, both BuildUp methods let Unity 5's
        /// ResolutionFailedException through unwrapped, so a catch of the old-named
        /// ResolutionFailedException does not see a failed build-up; Unity 2's BuildUp threw its
        /// own ResolutionFailedException.
        /// </summary>
        public static T BuildUp<T>(this IUnityContainer container, T existing, params global::Unity.Resolution.ResolverOverride[] overrides)
            => (T)container.BuildUp(typeof(T), existing, null, overrides);

        public static object BuildUp(this IUnityContainer container, Type type, object existing, params global::Unity.Resolution.ResolverOverride[] overrides)
            => container.BuildUp(type, existing, null, overrides);

        /// <summary>Unity 5 has no tear-down; the old default container's tear-down did nothing for plain objects either.</summary>
        public static void Teardown(this IUnityContainer container, object existing)
        {
        }

        public static IUnityContainer AddNewExtension<TExtension>(this IUnityContainer container) where TExtension : global::Unity.Extension.UnityContainerExtension
            => Old(global::Unity.ExtensionExtensions.AddNewExtension<TExtension>(container));
    }
}
