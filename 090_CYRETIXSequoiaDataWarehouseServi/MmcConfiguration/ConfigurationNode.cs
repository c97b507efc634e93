/*
 * Holds the node-type identifiers and display text used by the snap-in attributes, and the scope
 * node that hosts configuration panels for the service's log and WCF settings files, which are
 * looked up beside the executing assembly.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.Configuration.LoggingConfiguration;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.DataWarehouseService.Mmc.MmcConfiguration
{
    /// <summary>
    /// These are constants because attribute arguments must be compile-time values; the snap-in
    /// parses ServiceConfigurationNodeId with new Guid, so it must stay a valid GUID string.
    /// </summary>
    public class Constants
    {
        public const string SequoiaRootNodeId = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        public const string DataWarehouseServiceRootNodeId = "{03DB9807-D4BB-4BF2-837A-7B63FEEEE7F3}";
        public const string DataWarehouseServiceRootNodeDisplayName = "Data Warehouse Service Configuration";
        public const string DataWarehouseServiceRootNodeDisplayDescription = "Configure the Sequoia DataWarehouse Service.";

        public const string DataWarehouseServiceConfigurationNodeId = "{DC017761-627D-4596-AF8C-A2095426570E}";

        public const string ServiceConfigurationNodeId = "{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}";
    }

    [NodeType(Constants.DataWarehouseServiceConfigurationNodeId)]
    [System.Serializable]
    public class DataWarehouseServiceConfigurationNode : ScopeNode, IPanelHostNode
    {
        /// <summary>
        /// Filled once in the constructor with the log presenter first and the WCF presenter
        /// second; the private setter keeps other code from replacing the list.
        /// </summary>
        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public DataWarehouseServiceConfigurationNode()
        {
            DisplayName = Constants.DataWarehouseServiceRootNodeDisplayName;
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Both paths are built from the folder of the assembly that holds this node, not from
            // the working directory, so the log4net and exe.config files must sit next to this
            // DLL.
            var assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var logConfigurationPath = Path.Combine(assemblyDirectory, "CYRETIX.Sequoia.DataWarehouseService.log4net.cfg");
            var configurationFilePath = Path.Combine(assemblyDirectory, "CYRETIX.Sequoia.DataWarehouseService.exe.config");

            HostedPresenters = new List<IMmcHostedPresenter>
                                   {
                                       new LogConfigurationPresenter(logConfigurationPath),
                                       new WcfConfigurationPresenter(configurationFilePath),
                                   };

            var view = new FormViewDescription
                           {
                               DisplayName = "Data Warehouse Service",
                               ControlType = typeof(PanelHostView),
                           };

            ViewDescriptions.Add(view);
            // This node has a single form view, so index 0 makes the PanelHostView the view shown
            // when the node is selected.
            ViewDescriptions.DefaultIndex = 0;
        }
    }
}
