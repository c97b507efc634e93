/*
 * Loads the CRM email configuration from the configuration service into a bindable view object and
 * saves it back. It also keeps the view's list of SMTP server configurations up to date with
 * changes raised by the event aggregator. The constructor resolves the service client and entity
 * provider from a named Unity container, copies the node's SMTP list and subscribes to the
 * aggregator. It then loads and binds the view object before handing itself to the view. Saving
 * checks the required fields, reuses the stored configuration's id when one exists, and sends a
 * newly built entity. Load and save failures are logged and rethrown.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Email;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConfigurationService;

    using Microsoft.Practices.Unity;

    [Serializable]
    public class CrmConfigurationPresenter : ICrmConfigurationPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ICrmConfigurationView m_View;
        private readonly IEmailConfigurationEventAggregator m_EventAggregator;
        private readonly IEmailConfigurationServiceClient m_ConfigurationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntityProvider;
        /// <summary>
        /// One list instance serves as the view object's AvailableSmtpConfigurations, so items
        /// added by OnSmtpConfigurationModified appear there too.
        /// </summary>
        private readonly List<SmtpCrmConfigurationServerConfigurationNameViewObject> m_SmtpAuthenticationViewObjects;

        public CrmConfigurationViewObject ViewObject { get; private set; }

        public CrmConfigurationPresenter(ICrmConfigurationView view, ICrmConfigurationNode crmConfigurationNode)
        {
            var container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            IServiceClientFactory serviceFactory = container.Resolve<IServiceClientFactory>();
            m_DomainEntityProvider = container.Resolve<IDomainEntitiesProvider>();
            m_ConfigurationServiceClient = serviceFactory.GetServiceClient<IEmailConfigurationServiceClient>();
            // ToList copies the node's sequence, so additions made here never change the node's
            // own collection.
            m_SmtpAuthenticationViewObjects = crmConfigurationNode.SmtpAuthenticationViewObjects.ToList();
            m_View = view;
            m_EventAggregator = crmConfigurationNode.EventAggregator;
            m_EventAggregator.SmtpConfigurationModified += OnSmtpConfigurationModified;

            // ViewObject is loaded and bound before the view receives the presenter, so it is
            // already set when the view can call back.
            SetViewObject();
            m_View.SetPresenter(this);
        }

        private void OnSmtpConfigurationModified(object sender, AzureAdAuthenticationNode.ISmtpConfigurationViewObject viewobject)
        {
            // Duplicates are detected by name only: an upserted configuration whose name is
            // already listed is ignored, and the existing entry keeps its own wrapped entity.
            if (m_SmtpAuthenticationViewObjects.Any(x => x.Name == viewobject.Name))
                return;
            var item = new SmtpCrmConfigurationServerConfigurationNameViewObject(viewobject.WrappedEntity);

            m_SmtpAuthenticationViewObjects.Add(item);
            m_View.UpdateServerConfigurationList(item);
        }
        public void SaveEmailConfiguration()
        {
            try
            {
                Logger.Debug(x => x.Message("Request received to save email configuration data"));

                // When validation fails, the service is never called and the user gets one line
                // for each missing field.
                if (!CanSave())
                {
                    var warningMessage = GetWarningMessageFromWrappedEntity(ViewObject.SeletedServerConfiguration, ViewObject.WrappedEntity.SenderEmailAddress);
                    m_View.ShowMessageBox(warningMessage, "Invalid CRM Email Configuration", MessageBoxIcon.Error);
                    return;
                }

                Logger.Debug(x => x.Message("About to check if existing email configuration exists"));
                // The stored configuration is fetched so the save keeps its id rather than
                // creating a second record.
                ICrmEmailConfiguration retrievedSmtpConfiguration = m_ConfigurationServiceClient.GetCrmEmailConfiguration();

                // The id is only copied when the view object has none yet (Guid.Empty); an id it
                // already holds is left alone.
                if (retrievedSmtpConfiguration != null && ViewObject.Id == Guid.Empty)
                {
                    ViewObject.Id = retrievedSmtpConfiguration.Id;
                }

                // A new entity is sent rather than the bound one, with its id taken from the
                // stored configuration or a new Guid when nothing is stored.
                var wrappedEntity = m_DomainEntityProvider.CreateSequoiaEntity<ICrmEmailConfiguration>();

                if (retrievedSmtpConfiguration != null)
                {
                    wrappedEntity.Id = retrievedSmtpConfiguration.Id;
                }
                else
                {
                    wrappedEntity.Id = Guid.NewGuid();
                }

                wrappedEntity.SenderEmailAddress = ViewObject.WrappedEntity.SenderEmailAddress;
                wrappedEntity.EmailSignatureRichText = ViewObject.WrappedEntity.EmailSignatureRichText;
                // StandardEmailBodyText is always saved as null, whatever the stored configuration
                // holds.
                wrappedEntity.StandardEmailBodyText = null;
                // The SeletedServerConfiguration setter keeps this value in step with the
                // selection shown in the view.
                wrappedEntity.SmtpConfiguration = ViewObject.WrappedEntity.SmtpConfiguration;

                Logger.Debug(x => x.Message("About to save email configuration data"));
                m_ConfigurationServiceClient.SaveCrmEmailConfiguration(wrappedEntity);

                m_View.ShowMessageBox("Save Succeeded", "CRM Email Configuration", MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when saving email configuration").Exception(ex));
                // A bare throw rethrows the logged exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Each missing field adds one sentence and a newline; with no server selected and an empty
        /// sender, the result has two lines. A null selection is handled by the null-conditional
        /// Name.
        /// </summary>
        private string GetWarningMessageFromWrappedEntity(SmtpCrmConfigurationServerConfigurationNameViewObject selectedServerCongifuration, string senderEmailAddress)
        {
            var warningMessageBuilder = new System.Text.StringBuilder();

            if (string.IsNullOrEmpty(selectedServerCongifuration?.Name))
            {
                warningMessageBuilder.Append("Server Configuration is mandatory.");
                warningMessageBuilder.Append(Environment.NewLine);
            }

            if (string.IsNullOrEmpty(senderEmailAddress))
            {
                warningMessageBuilder.Append("Sender Email Address is mandatory.");
                warningMessageBuilder.Append(Environment.NewLine);
            }

            return warningMessageBuilder.ToString();
        }

        private void SetViewObject()
        {
            try
            {
                Logger.Debug(x => x.Message("About to get Get Email Configuration"));
                var wrappedEntity = m_ConfigurationServiceClient.GetCrmEmailConfiguration();
                m_View.ServerConfiguration(m_SmtpAuthenticationViewObjects);

                ViewObject = new CrmConfigurationViewObject(wrappedEntity)
                {
                    AvailableSmtpConfigurations = m_SmtpAuthenticationViewObjects
                };

                m_View.SetBindingSource(ViewObject);
                // IsDirty is cleared after binding, so only changes made after this point mark the
                // object dirty.
                ViewObject.IsDirty = false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when retrieving email configuration").Exception(ex));
                throw;
            }
        }

        private bool CanSave()
        {
            return !string.IsNullOrEmpty(ViewObject?.SenderEmailAddress?.Trim()) &&
                   !string.IsNullOrEmpty(ViewObject.SeletedServerConfiguration?.Name?.Trim());
        }
    }
}
