/*
 * Is the ICS Declaration Service's MMC namespace extension. It adds an IcsServiceConfigurationNode
 * under the service configuration node and logs exceptions that go unhandled in the AppDomain.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.IcsDeclarationService
{
    /// <summary>
    /// These literals stand in for constants. The published GUID must equal the node's NodeType,
    /// and the extended GUID must equal the one compared in OnInitialize and the other snap-ins'
    /// ServiceConfigurationNodeId.
    /// </summary>
    [PublishesNodeType("{04DA15EE-AC12-4BB6-9A9E-1856D50C2FC1}")]
    [ExtendsNodeType("{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}")]
    [SnapInSettings(
        "{091492E8-9253-4ABF-AED3-F43217179364}",
        DisplayName = "ICS Declaration Service Configuration",
        Description = "Configure the Sequoia ICS Declaration Service.",
        ConfigurationFile = "CYRETIX.Sequoia.ServiceConfiguration.Mmc.dll.config")]
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public class IcsServiceConfigurationSnapIn : NamespaceExtension
    {
        #region Overrides of NamespaceExtension

        protected override void OnInitialize()
        {
            // no-default node for this snap-in... 
            if (PrimaryNode.NodeType != new Guid("{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}"))
                return;

            // Adding the image first makes the node's ImageIndex 0 valid.
            SmallImages.Add(Resources.ServerExecute);
            PrimaryNode.Children.Add(new IcsServiceConfigurationNode());

            // Needs ControlAppDomain, which the class-level attribute demands.
            AppDomain.CurrentDomain.UnhandledException += this.CurrentDomainUnhandledException;
        }

        #endregion

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Records the exception at MediumHigh priority with the assembly location, without
            // stopping the runtime's handling.
            Log.WriteErrorEntry(
                string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location),
                (Exception)e.ExceptionObject,
                Priority.MediumHigh);
        }
    }
}
