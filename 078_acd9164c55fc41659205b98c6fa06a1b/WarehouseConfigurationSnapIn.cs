/*
 * Registers the snap-in as a namespace extension of another node type and, on start-up, adds the
 * warehouse header node under the extended node. OnInitialize first hooks an AppDomain-wide
 * handler that logs unhandled exceptions, then returns early if the primary node is of another
 * type. Otherwise it adds three small images, whose order fixes the image indices the nodes use.
 * It then adds one CustomsWarehousingHeaderNode, whose constructor loads all the data.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Properties;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.RootNode;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc
{
    [SnapInSettings(MmcConstants.AuthorisationHeaderNodeGuid,
                    DisplayName = MmcConstants.ConfigurationNodeDisplayName,
                    Description = MmcConstants.AuthorisationRootNodeDisplayDescription,
                    ConfigurationFile = "CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.dll.config")]
    [ExtendsNodeType(MmcConstants.NodeToSnapIntoId)]
    [PublishesNodeType(MmcConstants.AuthorisationNodeGuid)]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class WarehouseConfigurationSnapIn : NamespaceExtension
    {
        protected override void OnInitialize()
        {
            // Hooked before the type check, so logging is in place even when no node is added.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;

            // Same value as MmcConstants.NodeToSnapIntoId, written here as a literal.
            if (PrimaryNode.NodeType != new Guid("595F53DC-2244-496C-8530-443A916E34FB"))
            {
                return;
            }

            // The order sets the indices: 0 is used by the header node and 2 by the site nodes.
            SmallImages.Add(Resources.house);
            SmallImages.Add(Resources.house_go);
            SmallImages.Add(Resources.building);

            PrimaryNode.Children.Add(new CustomsWarehousingHeaderNode());
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs the executing assembly's path and the exception object at high priority.
            Log.WriteErrorEntry(string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location), (Exception) e.ExceptionObject, Priority.High);
        }
    }
}
