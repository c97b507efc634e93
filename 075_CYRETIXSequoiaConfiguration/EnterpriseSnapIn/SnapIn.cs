namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn
{
    #region Using Directives

    using System;
    using System.Reflection;
    using System.Security.Permissions;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise;

    using CYRETIX.Sequoia.Configuration.GatewayHeader;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;

    using CYRETIX.Sequoia.Configuration.Properties;

    #endregion

    /// <summary>
    /// Start Menu for the Sequoia Management Console
    /// </summary>
    [SnapInSettings("{A1D9130B-3588-4bcf-8ACA-9D72EAEAD160}", DisplayName = "Enterprise Management Snap In",
        Description = "Enterprise Management Snap In for the Sequoia Management Console", ConfigurationFile = "CYRETIX.Sequoia.Configuration.dll.config")]
    [ExtendsNodeType("{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}")]
    [PublishesNodeType("{FBEA7E52-6341-462c-90C0-8AE9F6E1A68B}")]
    [PublishesNodeType("{DD413393-FCDF-4f00-9266-EF2942427769}")]
    [PublishesNodeType("{91B84DFE-E311-4acd-B6ED-672D5B079BA4}")]
    [PublishesNodeType("{A06073E0-496A-4f54-BA38-550CA20091E6}")]
    [PublishesNodeType("{62697F5D-3363-4d58-BC12-AC62B1B3A8D4}")]
    [PublishesNodeType("{6B58B689-CF67-4b38-9C3F-DDF86ED95CB1}")]
    [PublishesNodeType("{6DF85FEE-2FC0-4700-AB24-3BC82E8C0324}")]
    [PublishesNodeType("{6532733D-E3D1-4510-BB11-22045BA4BAE6}")]
    [PublishesNodeType("{22CE4A6C-9F08-4f04-AF5F-F524BF8F73BB}")]
    [PublishesNodeType("{C0BC2BE2-74B9-46ac-BC08-65CD053E47F6}")]
    [PublishesNodeType("{991B0C7C-A33F-4AD3-8EE4-DF2433F8D925}")]
    [PublishesNodeType("{B3F18824-6F71-49F4-870D-F4D521F1CE06}")]
    [PublishesNodeType("{C0BC2BE2-74B9-46ac-BC08-65CD053E47F6}")]
    [PublishesNodeType("{0750222D-FC59-4a17-B157-A679651C2C77}")]
    [PublishesNodeType("{2C5D4E50-1557-440A-B747-C66EFF18F527}")]
    [SecurityPermission(SecurityAction.Demand, ControlAppDomain = true)]
    // This is the namespace extension node type where we connect our child to
    public class SnapIn : NamespaceExtension
    {
        #region Constants

        /// <summary>
        /// The Logger to be used by this class
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Constants

        #region Protected Methods

        /// <summary>
        /// Initializes the snap-in It is called after construction when the object is opened from a previously saved console file successfully and before loading persisted data.
        /// </summary>
        protected override void OnInitialize()
        {
            Logger.InfoFormat("Initializing Snap-in: [{0}]", MethodBase.GetCurrentMethod().DeclaringType.FullName);
            // Subscribe to the Application Thread Exception Handler
            Application.ThreadException += ApplicationOnThreadException;

            // Add all Small Images for the treeview on the left of the Enterprise snap-ins
            SmallImages.Add(Resources.imgOrganisation);
            SmallImages.Add(Resources.imgSite);
            SmallImages.Add(Resources.imgUser);
            SmallImages.Add(Resources.imgTeam);
            SmallImages.Add(Resources.imgOrganisations);
            SmallImages.Add(Resources.imgSites);
            SmallImages.Add(Resources.imgRole);
            SmallImages.Add(Resources.imgRoles);
            SmallImages.Add(Resources.imgProfile);
            SmallImages.Add(Resources.imgProfiles);
            SmallImages.Add(Resources.ImgUsers);
            SmallImages.Add(Resources.imgTeams);
            SmallImages.Add(Resources.imgDeactivated);
            SmallImages.Add(Resources.imgEnterprise);
            SmallImages.Add(Resources.imgCustomsBadge);
            SmallImages.Add(Resources.imgCustomsBadges);
            SmallImages.Add(Resources.imgWarehouseLocationActive);
            SmallImages.Add(Resources.imgWarehouseLocationInActive);
            SmallImages.Add(Resources.imgGatewayHeader);
            SmallImages.Add(Resources.imgItemFavourites);
            SmallImages.Add(Resources.imgConfiguration);
            SmallImages.Add(Resources.imgJobReferenceFormat);
            SmallImages.Add(Resources.imgSecurity);
            SmallImages.Add(Resources.imgNctsProfiles);
            SmallImages.Add(Resources.imgNctsProfile);
            SmallImages.Add(Resources.imgCFSPStartDate);
            SmallImages.Add(Resources.imgSite);
            SmallImages.Add(Resources.email);
			
            // Add the [+] Node - This is the parent node of all the other mmc's
            // PrimaryNode property is the root node; all namespace extensions must be added to this node's
            // (or any of its descendents') Children property since this is a namespace extension
            PrimaryNode.Children.Add(new EnterpriseManagementNode());
            PrimaryNode.Children.Add(new GatewayHeaderNode());
        }

        /// <summary>
        /// Handles the Application Thread Exceptions
        /// </summary>
        /// <param name="sender">The sender of the event, this will typically be the snap-in with the exception</param>
        /// <param name="threadExceptionEventArgs">The <see cref="System.Threading.ThreadExceptionEventArgs"/> instance containing the event data.</param>
        private void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            StringBuilder msgBody = new StringBuilder();
            msgBody.AppendLine("An unhandled thread exception has occurred. See the log file for details.");
            msgBody.AppendLine(string.Empty);
            msgBody.AppendFormat("Error Message:[{0}]", threadExceptionEventArgs.Exception.Message);
            msgBody.AppendLine(string.Empty);

            Logger.Error("An unhandled thread exception has occurred", threadExceptionEventArgs.Exception);

            MessageBox.Show(msgBody.ToString(), "An unhandled thread exception has occurred", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion Protected Methods
    }

    /// <summary>
    /// my custom install
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller
    {
    }
}
