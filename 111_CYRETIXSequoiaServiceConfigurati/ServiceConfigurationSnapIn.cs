// <summary>Definition of the ServiceConfigurationSnapIn class </summary>
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc
{
    using System;
    using System.Reflection;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;

    /// <summary>
    /// SnapIn to manage Sequoia service Configuration
    /// </summary>
    [SnapInSettings("{AEDE472F-E170-4F96-8CAC-A6C7C03C4BD1}",
    DisplayName = Constants.ServiceConfigurationRootNodeDisplayName,
    Description = Constants.ServiceConfigurationRootNodeDisplayDescription)]
    [ExtendsNodeType(Constants.SequoiaRootNodeId)]
    [PublishesNodeType(Constants.ServiceConfigurationNodeId)]
    public class ServiceConfigurationSnapIn : NamespaceExtension
    {
        /// <summary>
        /// OnInitialize
        /// </summary>
        protected override void OnInitialize()
        {
            if (this.PrimaryNode.NodeType != new Guid(Constants.SequoiaRootNodeId))
            {
                return;
            }

            this.SmallImages.Add(Resources.cog);
            this.PrimaryNode.Children.Add(new ServiceConfigurationNode());
             
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        }

        /// <summary>
        /// Handles the CurrentDomainUnhandledException event of the CurrentDomain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.UnhandledExceptionEventArgs" /> instance containing the event data.</param>
        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.WriteErrorEntry(
                string.Format("An unhandled exception occurred in [{0}]", Assembly.GetExecutingAssembly().Location),
                (Exception)e.ExceptionObject,
                Priority.High);
        }
    }
}
