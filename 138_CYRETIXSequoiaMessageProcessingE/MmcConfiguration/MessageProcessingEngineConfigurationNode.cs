/*
 * Defines the scope node that the snap-in adds under the services node. Its constructor finds the
 * log4net file and the service config file beside the running assembly and wraps each in a
 * presenter. It exposes those presenters through IPanelHostNode and registers a form view whose
 * control is PanelHostView.
 */
namespace CYRETIX.Sequoia.MessageProcessingEngine.Mmc.MmcConfiguration
{
    using System;
    using System.Collections.Generic;
    using Microsoft.ManagementConsole;
    using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
    using CYRETIX.Sequoia.Configuration.WcfConfiguration;
    using CYRETIX.Sequoia.Configuration.PanelHost;
    using System.Reflection;
    using System.IO;

    /// <summary>
    /// This literal repeats Constants.MessageProcessingEngineConfigurationNodeId, and the snap-in
    /// publishes this type, so the two values must stay identical.
    /// </summary>
    [NodeType("{1989EE4D-440E-40E8-96DA-5CAB0C3C7490}")]
    [Serializable]
    public class MessageProcessingEngineConfigurationNode : ScopeNode, IPanelHostNode
    {
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public MessageProcessingEngineConfigurationNode()
        {
            this.DisplayName = "Message Processing Engine Configuration";
            this.ImageIndex = 0;
            this.SelectedImageIndex = 0;

            // Both paths resolve against the directory of the executing assembly, not the working
            // directory, so the config files must sit next to this assembly.
            string assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string logConfigurationPath = Path.Combine(assemblyDirectory, "CYRETIX.Sequoia.MessageProcessingEngine.log4net.cfg");
            string serviceConfigurationPath = Path.Combine(assemblyDirectory, "CYRETIX.Sequoia.MessageProcessingEngine.exe.config");

            this.HostedPresenters = new List<IMmcHostedPresenter>
                                        {
                                            new LogConfigurationPresenter(logConfigurationPath),
                                            new WcfConfigurationPresenter(serviceConfigurationPath)
                                        };

            FormViewDescription formView = new FormViewDescription();
            formView.DisplayName = "Message Processing Engine";
            formView.ControlType = typeof(PanelHostView);

            this.ViewDescriptions.Add(formView);
            // Makes the form view added just above the one shown first when the node is selected.
            this.ViewDescriptions.DefaultIndex = 0;
        }
    }
}
