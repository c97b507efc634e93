/*
 * Edits one SMTP configuration of the Azure Active Directory type, saves it through the e-mail
 * configuration service, and lets the user point EP processes at it. The constructor takes the
 * view object from the child node, shows the stored client secret in decrypted form, binds the
 * view and registers itself as the view's presenter. Saving validates the view object, fills
 * either a new entity or the wrapped one and encrypts the secret again. Once the service accepts
 * it, the node is renamed, the name is locked and the event aggregator is notified. Applying EP
 * processes is refused until the configuration has an id.
 */
using System;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.EpProcessesView;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode
{
    /// <summary>
    /// Saves an SMTP configuration that signs in through Azure AD (client id, tenant, DES-encrypted client secret)
    /// and points the EP processes at it, as SmtpBasicAuthenticationPresenter does for basic authentication.
    /// </summary>
    public class SmtpAzureAdAuthenticationPresenter : ISmtpAzureAdAuthenticationPresenter
    {
        private readonly ISmtpAzureAdAuthenticationView m_View;
        private readonly ISmtpAzureAdAuthenticationChildNode m_ChildNode;
        private readonly SmtpAzureAdAuthenticationViewObject m_ViewObject;

        public SmtpAzureAdAuthenticationPresenter(ISmtpAzureAdAuthenticationView view, ISmtpAzureAdAuthenticationChildNode childNode)
        {
            m_View = view;
            m_ChildNode = childNode;
            m_ViewObject = childNode.ViewObject;
            // The stored secret is decrypted only when a value exists, so a new configuration
            // keeps ClientSecret as it was.
            if (!string.IsNullOrEmpty(m_ViewObject.WrappedEntity.ClientSecretValue))
            {
                m_ViewObject.ClientSecret = EmailDesEncryption.Decrypt(m_ViewObject.WrappedEntity.ClientSecretValue);
            }

            m_View.SetBindingSource(m_ViewObject);
            m_View.SetPresenter(this);
            // An empty id means the configuration has not been saved yet; a saved one gets its
            // name made read-only, as Save does after success.
            if (m_ViewObject.Id != Guid.Empty)
            {
                m_View.MakeNameReadOnly();
            }
        }

        public void SaveAzureAdAuthenticationConfiguration()
        {
            string warning = GetWarningMessage();
            if (warning.Length > 0)
            {
                m_View.ShowMessageBox(warning, "Invalid SMTP Azure AD Configuration", MessageBoxIcon.Error);
                return;
            }

            // The client is resolved on every save from the Unity container registered under that
            // name.
            var serviceClient = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll")
                .Resolve<IServiceClientFactory>().GetServiceClient<IEmailConfigurationServiceClient>();
            // An unsaved configuration gets a new entity from the domain entities provider, while
            // a saved one is changed in place through the wrapped entity.
            ISmtpConfiguration entity = m_ViewObject.Id == Guid.Empty
                ? m_ChildNode.DomainEntitiesProvider.CreateSequoiaEntity<ISmtpConfiguration>()
                : m_ViewObject.WrappedEntity;
            entity.Name = m_ViewObject.Name;
            entity.Type = SmtpConfigurationType.AzureActiveDirectory;
            entity.ApplicationClientIdentity = m_ViewObject.ApplicationClientIdentity;
            entity.DirectoryTenantIdentity = m_ViewObject.DirectoryTenantIdentity;
            entity.Username = m_ViewObject.Username;
            // Every save encrypts again the secret that the view object holds in plain text.
            entity.ClientSecretValue = EmailDesEncryption.Encrypt(m_ViewObject.ClientSecret);

            try
            {
                ISmtpConfiguration saved = serviceClient.SaveSmtpConfiguration(entity);
                ((IUniqueIdentifier)m_ViewObject.WrappedEntity).Id = ((IUniqueIdentifier)saved).Id;
                m_ChildNode.Node.DisplayName = m_ViewObject.Name;
                m_View.MakeNameReadOnly();
                m_ChildNode.EventAggregator.NotifySmtpClientUpserted(m_ViewObject);
                m_View.ShowMessageBox("Save Succeeded", "Azure AD Configuration", MessageBoxIcon.Information);
            }
            catch (FaultException<SmtpConfigurationNameMustBeUniqueValidationFault>)
            {
                m_View.ShowMessageBox(string.Format("An SMTP configuration with Name: {0} already exists", m_ViewObject.Name),
                    "Invalid SMTP Azure AD Configuration", MessageBoxIcon.Error);
            }
        }

        public void ApplyEpPcoesses()
        {
            if (m_ViewObject.Id == Guid.Empty)
            {
                m_View.ShowMessageBox("You must first save the Azure AD Configuration node before Applying EP Processes.",
                    "Invalid SMTP Azure AD Configuration", MessageBoxIcon.Error);
                return;
            }

            IEpProcessesPresenter epProcessesPresenter = new EpProcessesPresenter(new EpProcessView());
            // The EP processes dialog is tied to this configuration only through its name.
            epProcessesPresenter.SetupPresenter(m_ViewObject.Name);
        }

        /// <summary>
        /// Returns one line per missing field and an empty string when all four are set, with blank
        /// or whitespace-only values counting as missing. For example, a blank name and a blank
        /// secret give two lines. Username is not checked.
        /// </summary>
        private string GetWarningMessage()
        {
            var sb = new StringBuilder();
            if (string.IsNullOrWhiteSpace(m_ViewObject.Name)) sb.AppendLine("Name is mandatory.");
            if (string.IsNullOrWhiteSpace(m_ViewObject.ApplicationClientIdentity)) sb.AppendLine("Application (client) ID is mandatory.");
            if (string.IsNullOrWhiteSpace(m_ViewObject.DirectoryTenantIdentity)) sb.AppendLine("Directory (tenant) ID is mandatory.");
            if (string.IsNullOrWhiteSpace(m_ViewObject.ClientSecret)) sb.AppendLine("Client secret is mandatory.");
            return sb.ToString();
        }
    }
}
