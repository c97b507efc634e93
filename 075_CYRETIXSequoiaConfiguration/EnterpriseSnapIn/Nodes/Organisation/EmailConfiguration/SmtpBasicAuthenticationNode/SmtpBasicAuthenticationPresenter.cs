/*
 * Presents and saves one SMTP basic-authentication configuration in the management console
 * snap-in. The constructor takes its view object, entity provider, event aggregator and scope node
 * from the child node, decrypts any stored password and binds the view object to the view. Saving
 * checks host, port and name, then sends either a newly built entity or the wrapped entity through
 * the email configuration service client. After a successful save, the returned id is copied back,
 * the node is renamed, the name is locked and listeners are notified.
 */
using System;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.EpProcessesView;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode {
public class SmtpBasicAuthenticationPresenter : ISmtpBasicAuthenticationPresenter {
    private static readonly ILoggingService Logger =
    new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private readonly ISmtpBasicAuthenticationView m_View;
    private readonly IEmailConfigurationEventAggregator m_EventAggregator;
    private readonly SmtpBasicAuthenticationViewObject m_ViewObject;
    private IUnityContainer m_UnityContainer;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly ScopeNode m_ThisNode;

    public SmtpBasicAuthenticationPresenter(ISmtpBasicAuthenticationView view,
    ISmtpBasicAuthicationChildNode smtpBasicAuthicationChildNode) {
    m_View = view;
    m_EventAggregator = smtpBasicAuthicationChildNode.EventAggregator;
    m_ViewObject = smtpBasicAuthicationChildNode.ViewObject;
    m_DomainEntitiesProvider = smtpBasicAuthicationChildNode.DomainEntitiesProvider;
    m_EventAggregator = smtpBasicAuthicationChildNode.EventAggregator;
    m_ThisNode = smtpBasicAuthicationChildNode.Node;
    SetViewObject(smtpBasicAuthicationChildNode);

    // A non-empty id means the configuration was saved before, so its name is locked; a new one
    // keeps the name editable.
    if (smtpBasicAuthicationChildNode.ViewObject.Id != Guid.Empty) {
    m_View.MakeNameReadOnly();
    }
    }

    public void SaveSmtpBasicAuthenticationConfiguration() {
    // An empty id selects add mode, which builds a fresh entity below instead of sending the
    // wrapped one.
    bool isAddMode = m_ViewObject.Id == Guid.Empty;
    if (!CanSave()) {
    string message = GetWarningMessageFromWrappedEntity(m_ViewObject);
    m_View.ShowMessageBox(message, "Invalid SMTP Basic Configuration", MessageBoxIcon.Error);
    return;
    }

    try {
    // The container is looked up by name on every save, and the service client factory is resolved
    // from it.
    m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
    var serviceClient = m_UnityContainer.Resolve<IServiceClientFactory>()
    .GetServiceClient<IEmailConfigurationServiceClient>();
    ISmtpConfiguration savedEntity = isAddMode ? MapSmtpConfigurationFromWrappedEntity() : m_ViewObject.WrappedEntity;
    // The password is encrypted only when the wrapped entity holds a non-empty one; otherwise the
    // password on the saved entity is left untouched.
    if (!string.IsNullOrEmpty(m_ViewObject.WrappedEntity.Password)) {
    savedEntity.Password = EmailDesEncryption.Encrypt(m_ViewObject.Password);
    }

    // The server's id is written into the wrapped entity, so it carries the id the server
    // assigned.
    ISmtpConfiguration returnedSmtpConfig = serviceClient.SaveSmtpConfiguration(savedEntity);
    ((IUniqueIdentifier) (m_ViewObject.WrappedEntity)).Id =
    ((IUniqueIdentifier) (returnedSmtpConfig)).Id;
    m_ThisNode.DisplayName = m_ViewObject.WrappedEntity.Name;
    m_View.MakeNameReadOnly();
    m_EventAggregator.NotifySmtpClientUpserted(m_ViewObject);
    m_View.ShowMessageBox("Save Succeeded", "Basic Configuration", MessageBoxIcon.Information);
    } catch (FaultException<SmtpConfigurationNameMustBeUniqueValidationFault>) {
    m_View.ShowMessageBox(
    string.Format("An SMTP configuration with Name: {0} already exists",
    m_ViewObject.Name), "Invalid SMTP Basic Configuration", MessageBoxIcon.Error);
    } catch (Exception e) {
    Logger.Error(x => x.Message("Unexpected error occurred saving SMTP configuration data. See error logs").Exception(e));
    throw;
    }
    }

    private void SetViewObject(ISmtpBasicAuthicationChildNode childNode) {
    // The entity stores the password DES-encrypted, so the clear text is set on the view object
    // before binding so the view can show it.
    if (!string.IsNullOrEmpty(childNode.ViewObject.WrappedEntity.Password)) {
    childNode.ViewObject.Password =
    EmailDesEncryption.Decrypt(childNode.ViewObject.WrappedEntity.Password);
    }

    m_View.SetBindingSource(childNode.ViewObject);
    }

    private ISmtpConfiguration MapSmtpConfigurationFromWrappedEntity() {
    ISmtpConfiguration entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ISmtpConfiguration>();
    entity.Name = m_ViewObject.WrappedEntity.Name;
    entity.HostAddress = m_ViewObject.WrappedEntity.HostAddress;
    entity.Port = m_ViewObject.WrappedEntity.Port;
    // Unlike the other fields, the username comes from the view object rather than the wrapped
    // entity.
    entity.Username = m_ViewObject.Username;
    entity.Domain = m_ViewObject.WrappedEntity.Domain;
    entity.UseSsl = m_ViewObject.WrappedEntity.UseSsl;
    entity.Type = SmtpConfigurationType.Basic;
    return (entity);
    }

    public void ApplyEpProcesses() {
    // EP processes are set up by configuration name, so an unsaved configuration is refused.
    if (m_ViewObject.Id == Guid.Empty) {
    m_View.ShowMessageBox(
    "You must first save the Basic Authentication Configuration node before Applying EP Processes.",
    "Invalid SMTP Basic Configuration", MessageBoxIcon.Error);
    return;
    }

    IEpProcessesView epProcessesView = new EpProcessView();
    IEpProcessesPresenter epProcessesPresenter = new EpProcessesPresenter(epProcessesView);
    epProcessesPresenter.SetupPresenter(m_ViewObject.Name);
    }

    /// <summary>
    /// Adds one line per missing field, in host, port, name order. For example, a blank host and a
    /// blank name give two lines.
    /// </summary>
    private string GetWarningMessageFromWrappedEntity(SmtpBasicAuthenticationViewObject viewObject) {
    var sb = new StringBuilder();

    if (string.IsNullOrEmpty(viewObject.HostAddress) || string.IsNullOrWhiteSpace(viewObject.HostAddress)) {
    sb.Append("Host Address is mandatory.");
    sb.Append(Environment.NewLine);
    }

    if (string.IsNullOrEmpty(viewObject.Port) || string.IsNullOrWhiteSpace(viewObject.Port)) {
    sb.Append("Port is mandatory.");
    sb.Append(Environment.NewLine);
    }

    if (string.IsNullOrEmpty(viewObject.Name) || string.IsNullOrWhiteSpace(viewObject.Name)) {
    sb.Append("Name is mandatory.");
    sb.Append(Environment.NewLine);
    }

    return (sb.ToString());
    }

    private bool CanSave() {
    // Trimming makes whitespace-only values fail. A null view object or a null field also fails
    // through the null-conditional chain.
    if (string.IsNullOrEmpty(m_ViewObject?.HostAddress?.Trim())) return (false);
    if (string.IsNullOrEmpty(m_ViewObject?.Name?.Trim())) return (false);
    if (string.IsNullOrEmpty(m_ViewObject?.Port?.Trim())) return (false);
    return (true);
    }
}
}
