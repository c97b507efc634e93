// Stand-in for Microsoft.Practices.Unity.Configuration (the <unity> config section of Unity 1.2/2.x), which no registry
// serves for Unity 5: reads type aliases, namespaces, assemblies and the containers' type registrations with lifetimes and
// constructors (<constructor><param name=".."><dependency name=".." /> or <value value=".." /></param></constructor>).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        public const string SectionName = "unity";

        private readonly Dictionary<string, string> m_Aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> m_Namespaces = new List<string>();
        private readonly List<string> m_Assemblies = new List<string>();

        public ContainerElementCollection Containers { get; } = new ContainerElementCollection();

        protected override void DeserializeSection(XmlReader reader)
        {
            var root = XElement.Load(reader);
            foreach (var alias in root.Descendants().Where(e => e.Name.LocalName == "alias" || e.Name.LocalName == "typeAlias"))
            {
                m_Aliases[(string)alias.Attribute("alias")] = (string)alias.Attribute("type");
            }
            m_Namespaces.AddRange(root.Elements().Where(e => e.Name.LocalName == "namespace").Select(e => (string)e.Attribute("name")));
            m_Assemblies.AddRange(root.Elements().Where(e => e.Name.LocalName == "assembly").Select(e => (string)e.Attribute("name")));
            foreach (var container in root.Descendants().Where(e => e.Name.LocalName == "container"))
            {
                Containers.Add(new ContainerElement(this, (string)container.Attribute("name") ?? string.Empty, container));
            }
        }

        internal Type ResolveType(string name)
        {
            string aliased;
            if (m_Aliases.TryGetValue(name, out aliased))
            {
                name = aliased;
            }
            var type = Type.GetType(name);
            foreach (var candidate in m_Namespaces.Select(ns => ns + "." + name).Prepend(name))
            {
                type = type ?? m_Assemblies.Select(a => Type.GetType(candidate + ", " + a)).FirstOrDefault(t => t != null)
                    ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(candidate)).FirstOrDefault(t => t != null);
            }
            return type ?? throw new ConfigurationErrorsException("The type name or alias " + name + " could not be resolved.");
        }

        internal ITypeLifetimeManager CreateLifetime(string name)
        {
            switch ((name ?? string.Empty).ToLowerInvariant())
            {
                case "": case "transient": return null;
                case "singleton": return new ContainerControlledLifetimeManager();
                case "external": return new ExternallyControlledLifetimeManager();
                case "perthread": return new PerThreadLifetimeManager();
                case "hierarchical": return new HierarchicalLifetimeManager();
                default: return (ITypeLifetimeManager)Activator.CreateInstance(ResolveType(name));
            }
        }
    }

    public class ContainerElementCollection : List<ContainerElement>
    {
        public ContainerElement this[string name] => this.FirstOrDefault(c => c.Name == name);

        public ContainerElement Default => this[string.Empty];
    }

    public class ContainerElement
    {
        private readonly UnityConfigurationSection m_Section;
        private readonly XElement m_Element;

        internal ContainerElement(UnityConfigurationSection section, string name, XElement element)
        {
            m_Section = section;
            Name = name;
            m_Element = element;
        }

        public string Name { get; }

        /// <summary>Registers every type of this container (&lt;register&gt; or &lt;types&gt;&lt;type&gt;) in the given container.</summary>
        public void Configure(IUnityContainer container)
        {
            // Only type registrations with their lifetime and constructor are applied here, while
            // Unity's configuration also applies instance, extension, property and method
            // elements.
            foreach (var registration in m_Element.Descendants().Where(e => e.Name.LocalName == "register" || (e.Name.LocalName == "type" && e.Parent.Name.LocalName == "types")))
            {
                var from = m_Section.ResolveType((string)registration.Attribute("type"));
                var mapTo = (string)registration.Attribute("mapTo");
                var to = mapTo == null ? from : m_Section.ResolveType(mapTo);
                var lifetime = registration.Elements().FirstOrDefault(e => e.Name.LocalName == "lifetime");
                var constructor = registration.Elements().FirstOrDefault(e => e.Name.LocalName == "constructor");
                container.RegisterType(from, to, (string)registration.Attribute("name"), m_Section.CreateLifetime((string)lifetime?.Attribute("type")),
                    constructor == null ? new global::Unity.Injection.InjectionMember[0] : new[] { CreateConstructor(to, constructor) });
            }
        }

        /// <summary>The type's constructor whose parameter names are those of the &lt;param&gt; elements, in their order; each
        /// parameter takes its &lt;value&gt; (converted to the parameter's type) or resolves its &lt;dependency&gt; (by name, if given).</summary>
        private global::Unity.Injection.InjectionMember CreateConstructor(Type type, XElement constructor)
        {
            var parameters = constructor.Elements().Where(e => e.Name.LocalName == "param").ToList();
            var names = parameters.Select(p => (string)p.Attribute("name")).ToList();
            var info = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Select(p => p.Name).SequenceEqual(names))
                ?? throw new ConfigurationErrorsException("The type " + type + " has no constructor with the parameters (" + string.Join(", ", names) + ").");
            return new global::Unity.Injection.InjectionConstructor(info, info.GetParameters().Zip(parameters, (parameter, param) =>
            {
                var value = param.Elements().FirstOrDefault(e => e.Name.LocalName == "value");
                var dependency = param.Elements().FirstOrDefault(e => e.Name.LocalName == "dependency");
                var dependencyType = (string)dependency?.Attribute("type");
                // A typeConverter attribute on the value element is ignored in this stub, which
                // always uses the parameter type's default converter, while Unity's configuration
                // honours that attribute.
                return value != null
                    ? new global::Unity.Injection.InjectionParameter(parameter.ParameterType, TypeDescriptor.GetConverter(parameter.ParameterType).ConvertFromInvariantString((string)value.Attribute("value")))
                    : (object)new global::Unity.Injection.ResolvedParameter(dependencyType == null ? parameter.ParameterType : m_Section.ResolveType(dependencyType), (string)dependency?.Attribute("name"));
            }).ToArray());
        }
    }

    public static class UnityContainerExtensions
    {
        public static IUnityContainer LoadConfiguration(this IUnityContainer container, UnityConfigurationSection section, string containerName)
        {
            // A container name that the section does not define makes the indexer return null, so
            // this stub fails with NullReferenceException, while Unity's LoadConfiguration throws
            // ArgumentException.
            section.Containers[containerName ?? string.Empty].Configure(container);
            return container;
        }
    }
}
