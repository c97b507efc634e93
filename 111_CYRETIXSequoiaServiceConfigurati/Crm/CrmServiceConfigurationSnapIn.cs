/*
 * Puts the CRM Service node under the service-configuration node when that node loads the
 * extension. In the same step, it hooks the AppDomain-wide unhandled-exception event to a handler
 * that logs the exception at Critical priority with this assembly's path.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Crm
{
    [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    [SnapInSettings(Constants.CrmServiceRootNodeId, DisplayName = Constants.CrmServiceRootNodeDisplayName, Description = Constants.CrmServiceRootNodeDisplayDescription, ConfigurationFile = @"CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [ExtendsNodeType(Constants.ServiceConfigurationNodeId)]
    [PublishesNodeType(Constants.CrmServiceConfigurationNodeId)]
    public class CrmConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // If the extension is loaded for any other node type, it adds nothing and does not
            // subscribe.
            if (PrimaryNode.NodeType != new Guid(Constants.ServiceConfigurationNodeId))
            {
                return;
            }

            // The image goes in first so that the node's ImageIndex 0 resolves to it.
            SmallImages.Add(Resources.ServerExecute);
            PrimaryNode.Children.Add(new CrmServiceConfigurationNode());

            // Each snap-in that passes the guard adds its own handler, so a single unhandled
            // exception is logged once for each such loaded snap-in.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception)e.ExceptionObject, Priority.Critical);
        }
    }
}
