/*
 * Extends another snap-in's service configuration node by adding a report engine child node under
 * it. During OnInitialize it checks the primary node's type, adds a small image, attaches the
 * child node and subscribes an app-domain handler that logs unhandled exceptions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Reporting.ReportEngine.Mmc.Properties;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
namespace CYRETIX.Sequoia.Reporting.ReportEngine.Mmc.MmcConfiguration
{
    /// <summary>
    /// This MMC Snap-in extends the Sequoia Configuration Snap-in
    /// </summary>
    [SnapInSettings(Constants.ReportEngineRootNodeId,
        DisplayName = Constants.ReportEngineRootNodeDisplayName,
        Description = Constants.ReportEngineRootNodeDisplayDescription)]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.ReportEngineConfigurationNodeId)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
        Justification = "Class coupling is 50, which is too high.  This class is instantiated when the MMC loads the snapin.")]
    public class ReportEngineConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Work happens only when the extended node's type matches ServiceConfigurationNodeId;
            // for any other type, no image, node or handler is added.
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
            {
                return;
            }
            // The image goes in before the node is attached; the child node refers to its icon by
            // image index 0.
            SmallImages.Add(Resources.report1);
            PrimaryNode.Children.Add(new ReportEngineConfigurationNode());

            // The handler is subscribed only after the check passes and the node has been added.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs at the highest priority, with this assembly's file location in the message and
            // the exception object cast to Exception.
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.Highest);
        }
    }
}
