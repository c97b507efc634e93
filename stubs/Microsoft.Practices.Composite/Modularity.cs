// Stand-in for Microsoft.Practices.Composite.Modularity (Composite Application Library): module descriptions,
// enumerators (static and from the <modules> config section) and the loader that creates and initialises modules
// through the container, dependencies first.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Practices.Composite.Logging;

namespace Microsoft.Practices.Composite.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public class ModuleInfo
    {
        public ModuleInfo(string assemblyFile, string moduleType, string moduleName, params string[] dependsOn)
            : this(assemblyFile, moduleType, moduleName, true, dependsOn)
        {
        }

        public ModuleInfo(string assemblyFile, string moduleType, string moduleName, bool startupLoaded, params string[] dependsOn)
        {
            AssemblyFile = assemblyFile;
            ModuleType = moduleType;
            ModuleName = moduleName;
            StartupLoaded = startupLoaded;
            DependsOn = new List<string>(dependsOn ?? new string[0]);
        }

        public string AssemblyFile { get; private set; }

        public string ModuleType { get; private set; }

        public string ModuleName { get; private set; }

        public bool StartupLoaded { get; private set; }

        public IList<string> DependsOn { get; private set; }
    }

    public interface IModuleEnumerator
    {
        ModuleInfo[] GetModules();

        ModuleInfo[] GetStartupLoadedModules();

        ModuleInfo GetModule(string moduleName);
    }

    /// <summary>Modules added in code.</summary>
    public class StaticModuleEnumerator : IModuleEnumerator
    {
        private readonly List<ModuleInfo> m_Modules = new List<ModuleInfo>();

        public StaticModuleEnumerator AddModule(Type moduleType, params string[] dependsOn)
        {
            m_Modules.Add(new ModuleInfo(moduleType.Assembly.Location, moduleType.FullName, moduleType.Name, dependsOn));
            return this;
        }

        public ModuleInfo[] GetModules() => m_Modules.ToArray();

        public ModuleInfo[] GetStartupLoadedModules() => m_Modules.ToArray();

        public ModuleInfo GetModule(string moduleName) => m_Modules.FirstOrDefault(m => m.ModuleName == moduleName);
    }

    /// <summary>
    /// Modules listed in the application's config file:
    /// &lt;modules&gt;&lt;module assemblyFile="…" moduleType="…" moduleName="…" startupLoaded="true"&gt;
    /// &lt;dependencies&gt;&lt;dependency moduleName="…"/&gt;&lt;/dependencies&gt;&lt;/module&gt;&lt;/modules&gt;
    /// (declared with <see cref="ModulesConfigurationSection"/>).
    /// </summary>
    public class ConfigurationModuleEnumerator : IModuleEnumerator
    {
        private ModuleInfo[] m_Modules;

        public ModuleInfo[] GetModules() => m_Modules ?? (m_Modules = Load());

        public ModuleInfo[] GetStartupLoadedModules() => GetModules().Where(m => m.StartupLoaded).ToArray();

        public ModuleInfo GetModule(string moduleName) => GetModules().FirstOrDefault(m => m.ModuleName == moduleName);

        private static ModuleInfo[] Load()
        {
            var section = ConfigurationManager.GetSection("modules") as ModulesConfigurationSection;
            if (section?.Element == null)
            {
                return new ModuleInfo[0];
            }
            return section.Element.Elements("module").Select(m => new ModuleInfo(
                (string)m.Attribute("assemblyFile"),
                (string)m.Attribute("moduleType"),
                (string)m.Attribute("moduleName"),
                (bool?)m.Attribute("startupLoaded") ?? true,
                m.Descendants("dependency").Select(d => (string)d.Attribute("moduleName")).ToArray())).ToArray();
        }
    }

    public class ModulesConfigurationSection : ConfigurationSection
    {
        internal XElement Element { get; private set; }

        protected override void DeserializeSection(XmlReader reader)
        {
            Element = XElement.Load(reader);
        }
    }

    public interface IModuleLoader
    {
        void Initialize(ModuleInfo[] moduleInfos);
    }

    /// <summary>Loads each module's assembly, creates the module through the container and initialises it.</summary>
    public class ModuleLoader : IModuleLoader
    {
        private readonly IContainerFacade m_ContainerFacade;
        private readonly ILoggerFacade m_Logger;
        private readonly HashSet<string> m_Initialized = new HashSet<string>();

        public ModuleLoader(IContainerFacade containerFacade, ILoggerFacade logger)
        {
            m_ContainerFacade = containerFacade;
            m_Logger = logger;
        }

        public void Initialize(ModuleInfo[] moduleInfos)
        {
            var byName = moduleInfos.ToDictionary(m => m.ModuleName);
            var visiting = new HashSet<string>();
            foreach (var module in moduleInfos)
            {
                Initialize(module, byName, visiting);
            }
        }

        private void Initialize(ModuleInfo module, IDictionary<string, ModuleInfo> byName, ISet<string> visiting)
        {
            if (m_Initialized.Contains(module.ModuleName))
            {
                return;
            }
            if (!visiting.Add(module.ModuleName))
            {
                // A cycle raises InvalidOperationException in this stub, where the library's
                // dependency solver throws its own CyclicDependencyFoundException.
                throw new InvalidOperationException("Cyclic dependency found in module " + module.ModuleName);
            }
            foreach (var dependency in module.DependsOn)
            {
                ModuleInfo required;
                if (!byName.TryGetValue(dependency, out required))
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Module {0} depends on {1}, which is not in the list.", module.ModuleName, dependency));
                }
                Initialize(required, byName, visiting);
            }
            // Errors while loading the assembly, finding the type or resolving the module
            // propagate unchanged in this stub, while the library's loader wraps them in
            // ModuleLoadException.
            var assembly = string.IsNullOrEmpty(module.AssemblyFile) ? null : Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, module.AssemblyFile));
            var type = assembly?.GetType(module.ModuleType, true) ?? Type.GetType(module.ModuleType, true);
            ((IModule)m_ContainerFacade.Resolve(type)).Initialize();
            m_Initialized.Add(module.ModuleName);
            m_Logger.Log("Module " + module.ModuleName + " initialized.", Category.Debug, Priority.Low);
        }
    }
}
