using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.EP.Common.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Processor.EventProcessingPluginRecorder;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;

namespace CYRETIX.Sequoia.EP.Processor
    {
    /// <summary>
    ///     Event processing engine. This is the main module for the EP. This class when
    ///     the Start method is invoked runs the configuration loader which discovers
    ///     all configured event processors which are to be loaded in this instance.
    /// </summary>
    public class EventProcessingEngine : IEventProcessingEngine
        {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     Gets or sets the list of event processors for which information is extracted from
        ///     the configuration file.
        /// </summary>
        private IList<IEventProcessorContainer> m_EventProcessors;


        private readonly IUnityContainer m_ParentUnityContainer;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IEventProcessingPluginRecorder m_EventProcessingPluginRecorder;
        private IEventProcessingEngineRestarter m_EventProcessingEngineRestarter;
        private string m_CurrentSubDirectory;

        private readonly IDictionary<IDirectoryWrapper, IEventProcessingEngineCfg> m_ConfiguredPlugins =
            new Dictionary<IDirectoryWrapper, IEventProcessingEngineCfg>();

        /// <summary>
        /// We need to store these for disposal later
        /// </summary>
        private readonly IList<IUnityContainer> m_ChildContainers = new List<IUnityContainer>();


        public EventProcessingEngine(IUnityContainer unityContainer, IFileSystemFactory fileSystemFactory, IXmlSerialization xmlSerialization, IEventProcessingPluginRecorder eventProcessingPluginRecorder)
            {
            m_ParentUnityContainer = unityContainer;
            m_FileSystemFactory = fileSystemFactory;
            m_XmlSerialization = xmlSerialization;
            m_EventProcessingPluginRecorder = eventProcessingPluginRecorder;
            }


        /// <summary>
        ///     Starts an instance of this object, reading the plugin configuration and starting the configured event processors.
        /// </summary>
        public void Start()
            {
            Stop();

            Logger.Debug("Starting the EventProcessingEngine...");

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            
            try
                {
                SetupUnityContainer();
                ReadConfiguration();
                Initialize();
                }
            catch (Exception ex)
                {
                Logger.Error(x => x.Message("An unhandled exception occured when attempting to start the event processing engine.").Exception(ex));
                Stop();
                }
            }

        private void SetupUnityContainer()
            {
            Logger.Debug("Creating a child (disposable) unity container for IOC...");

            m_ParentUnityContainer.RegisterType<IEventProcessingEngineRestarter, EventProcessingEngineRestarter>();

            // Loads things from the host appliation that need to be accessible for the plugins to see.
            var looseUnityConfigurationLoader = new UnityConfigurationLoader();
            looseUnityConfigurationLoader.LoadUnityContainerFromLooseConfiguration(m_ParentUnityContainer);
            }

        /// <summary>
        ///     Stops an instance of this object, stopping the event processors, disposing of the child
        /// containers and disposing of the restarter.
        /// </summary>
        public void Stop()
            {
            Logger.Debug("Stopping the EventProcessingEngine...");

            if (m_EventProcessors != null)
                {
                foreach (IEventProcessorContainer eventProcessor in m_EventProcessors)
                    eventProcessor.Stop();

                m_EventProcessors = null;
                }

            foreach (IUnityContainer childContainer in m_ChildContainers)
                {
                Logger.Debug("Clearing down child unity container...");
                childContainer.Dispose();
                }

            m_ChildContainers.Clear();

            if (m_EventProcessingEngineRestarter != null)
                m_EventProcessingEngineRestarter.Dispose();

            m_EventProcessingEngineRestarter = null;
            }

        /// <summary>
        ///     Sets up the event processing engine host with the list of event processors.
        /// </summary>
        private void Initialize()
            {
            Logger.Debug("Starting up event processors");

            m_EventProcessors = new List<IEventProcessorContainer>();

            // It doesn't appear to be possible to scan subdirectories to find plugins, 
            // This bit of code is to resolve that problem.
            AppDomain.CurrentDomain.AssemblyResolve += LoadFromSubDirectory;

            IList<ProcessorInfo> processorInfo = new List<ProcessorInfo>();

            foreach (var configuredPlugin in m_ConfiguredPlugins)
                {
                m_CurrentSubDirectory = configuredPlugin.Key.FullName;

                try
                    {
                    var pluginUnityFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(configuredPlugin.Key.FullName, "EventProcessingEngine.unity.cfg"));

                    if (!pluginUnityFile.Exists)
                        {
                        Logger.Debug(x => x.Message("Could not find configuration file {0}", pluginUnityFile.FullName));
                        continue;
                        }

                    // Open the configuration as an exe file, otherwise it requires the app config - we need just the
                    // plugins configuration not the entire application.
                    var exeConfigurationFileMap = new ExeConfigurationFileMap { ExeConfigFilename = pluginUnityFile.FullName };

                    // Read our configuration
                    var pluginConfiguration = ConfigurationManager.OpenMappedExeConfiguration(exeConfigurationFileMap, ConfigurationUserLevel.None);

                    // Need to setup a unity container by plugin, loading the plugin unity configuration file
                    var pluginUnityContainer = m_ParentUnityContainer.CreateChildContainer();

                    // We need to store these for disposal later
                    m_ChildContainers.Add(pluginUnityContainer);

                    pluginUnityContainer.RegisterType<IEventProcessorContainer, EventProcessorContainer>();

                    Logger.Debug(x => x.Message("Loading configuration from {0}", pluginUnityFile.FullName));

                    pluginUnityContainer.LoadConfiguration((UnityConfigurationSection)pluginConfiguration.GetSection("unityEventProcessingEngineProviders"), "EventProcessingEngineConfig");

                    foreach (var processorConfiguration in configuredPlugin.Value.ProcessorConfigurationDetails)
                        {
                        try
                            {
                            Logger.Debug(x => x.Message("Looking for an event processor with identifier {0}", processorConfiguration.Identifier));

                            if (!processorConfiguration.Enabled)
                                {
                                Logger.Debug("The event processor is currently disabled.");
                                continue;
                                }

                            if (!pluginUnityContainer.IsRegistered<IEventProcessor>(processorConfiguration.Identifier))
                                {
                                Logger.Debug(x => x.Message("Unable to find an event processor with identifier {0}", processorConfiguration.Identifier));
                                continue;
                                }

                            Logger.Debug(x => x.Message("Creating and initializing an event processor with identifier {0}", processorConfiguration.Identifier));
                            var eventProcessor = pluginUnityContainer.Resolve<IEventProcessorContainer>();
                            eventProcessor.HostProcessor(pluginUnityContainer.Resolve<IEventProcessor>(processorConfiguration.Identifier), processorConfiguration);
                            m_EventProcessors.Add(eventProcessor);

                            processorInfo.Add(new ProcessorInfo(processorConfiguration.Name, processorConfiguration.Description));
                            }
                        catch (Exception ex)
                            {
                            Logger.Error(x => x.Message("An unexpected exception occured when setting up an event processor (ID: {0}); this processor will not be enabled", processorConfiguration.Identifier).Exception(ex));
                            }
                        }
                    }
                catch (Exception ex)
                    {
                    Logger.Error(x => x.Message("An unexpected exception occurred when setting up plugin from directory {0}", configuredPlugin.Key.FullName).Exception(ex));
                    }
                }
            m_EventProcessingEngineRestarter = m_ParentUnityContainer.Resolve<IEventProcessingEngineRestarter>();
            m_EventProcessingEngineRestarter.Monitor(this);

            m_EventProcessingPluginRecorder.CreateConfiguredProcessorsFile(processorInfo);
            }


        /// <summary>
        ///     Hidden capability within the .NET Framework to define a location containing assemblies to be
        ///     scanned. This code does that to scan the configured sub directories.
        /// </summary>
        private Assembly LoadFromSubDirectory(object sender, ResolveEventArgs args)
            {
            var assemblyFileName = new AssemblyName(args.Name).Name + ".dll";
            var subDirectoryFilepath = PathWrapper.Combine(m_CurrentSubDirectory, assemblyFileName);

            if (!m_FileSystemFactory.GetFileWrapper(subDirectoryFilepath).Exists)
                {
                subDirectoryFilepath = m_ConfiguredPlugins.Keys.ToList()
                    .Select(d => PathWrapper.Combine(d.FullName, assemblyFileName))
                    .FirstOrDefault(p => m_FileSystemFactory.GetFileWrapper(p).Exists);

                if (subDirectoryFilepath == null)
                    return null;
                }

            return Assembly.LoadFrom(subDirectoryFilepath);
            }

        /// <summary>
        ///     Reads the configuration and sets up data structures for each of the event processors
        ///     from their custom configuration sections.
        ///     <remarks>Uses the System.Configuration for reading from the configuration file for each plugin</remarks>
        /// </summary>
        private void ReadConfiguration()
            {
            Logger.Debug("Reading processor configuration");

            m_ConfiguredPlugins.Clear();

            IEnumerable<IDirectoryWrapper> subDirectories = m_FileSystemFactory.GetDirectoryWrapper(Environment.CurrentDirectory).GetDirectories("*", SearchOption.TopDirectoryOnly);
            IList<string> processorNamesRetreived = new List<string>();
            foreach (var subDirectory in subDirectories)
                {
                Logger.Debug(x => x.Message("Looking for configuration file in sub-directory {0}", subDirectory.FullName));

                var configFile = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(subDirectory.FullName, "CYRETIX.Sequoia.EP.Processor.Config.xml"));

                if (configFile.Exists)
                    {
                    Logger.Debug(x => x.Message("Reading configuration from file [{0}]", configFile.FullName));

                    string configurationXml = configFile.ReadAllText();
                    var eventProcessingEngineCfg = m_XmlSerialization.DeserializeFromXml<EventProcessingEngineCfg>(configurationXml);
                    string procIdentifier = eventProcessingEngineCfg != null && eventProcessingEngineCfg.ProcessorConfigurationDetails.Any() ? eventProcessingEngineCfg.ProcessorConfigurationDetails[0].Identifier : string.Empty;

                    if (!string.IsNullOrEmpty(procIdentifier))
                        {
                        if (processorNamesRetreived.Contains(procIdentifier))
                            {
                            Logger.Warn(string.Format("Duplicate Event Processer found with identifier: [{0}]", procIdentifier));
                            }
                        else
                            {
                            processorNamesRetreived.Add(procIdentifier);
                            }
                        }

                    m_ConfiguredPlugins.Add(subDirectory, eventProcessingEngineCfg);
                    }
                }

            Logger.Debug("Finished reading processor configuration");
            }
        }
    }
