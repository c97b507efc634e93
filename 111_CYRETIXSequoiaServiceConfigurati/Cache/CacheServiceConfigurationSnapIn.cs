/*
 * Is the Cache service's MMC namespace extension. When MMC hands it the service configuration
 * node, it adds a CacheServiceConfigurationNode child and subscribes a logger for unhandled
 * AppDomain exceptions.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Cache
{
    /// <summary>
    /// The published type must match CacheServiceConfigurationNode's NodeType, and the extended
    /// type must match the GUID compared in OnInitialize.
    /// </summary>
    [PublishesNodeType(Constants.CacheServiceConfigurationNodeId)]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [SnapInSettings(
        Constants.CacheServiceRootNodeId,
        DisplayName = Constants.CacheServiceRootNodeDisplayName,
        Description = Constants.CacheServiceRootNodeDisplayDescription,
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class CacheConfigurationSnapIn : NamespaceExtension
    {
        #region Overrides of NamespaceExtension

        protected override void OnInitialize()
        {
            // no-default node for this snap-in... 
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
                return;

            // This image must be added before the node, whose ImageIndex is 0.
            SmallImages.Add(Resources.ServerExecute);
            PrimaryNode.Children.Add(new CacheServiceConfigurationNode());

            // The class-level ControlAppDomain demand covers this subscription.
            AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainUnhandledException;
        }

        #endregion

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs at MediumHigh priority with the assembly location; it does not stop the
            // runtime's default handling.
            Log.WriteErrorEntry(
                string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location),
                (Exception)e.ExceptionObject,
                Priority.MediumHigh);
        }
    }
}
