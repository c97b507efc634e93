// Stand-in for Microsoft.Practices.Unity.Configuration (the <unity> config section of Unity 1.2/2.x), which no registry
// serves for Unity 5: reads type aliases, namespaces, assemblies and the containers' type registrations with lifetimes.
using System;
using System.Collections.Generic;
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
            foreach (var candidate in m_Namespaces.Select(ns => ns + "." + name).DefaultIfEmpty(name))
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
            foreach (var registration in m_Element.Descendants().Where(e => e.Name.LocalName == "register" || (e.Name.LocalName == "type" && e.Parent.Name.LocalName == "types")))
            {
                var from = m_Section.ResolveType((string)registration.Attribute("type"));
                var mapTo = (string)registration.Attribute("mapTo");
                var lifetime = registration.Elements().FirstOrDefault(e => e.Name.LocalName == "lifetime");
                container.RegisterType(from, mapTo == null ? from : m_Section.ResolveType(mapTo), (string)registration.Attribute("name"),
                    m_Section.CreateLifetime((string)lifetime?.Attribute("type")));
            }
        }
    }

    public static class UnityContainerExtensions
    {
        public static IUnityContainer LoadConfiguration(this IUnityContainer container, UnityConfigurationSection section, string containerName)
        {
            section.Containers[containerName ?? string.Empty].Configure(container);
            return container;
        }
    }
}
