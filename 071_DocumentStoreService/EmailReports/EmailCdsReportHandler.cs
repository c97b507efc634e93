/*
 * Emails stored CDS declaration reports to the recipients set up in CRM email report
 * configurations. HandleReport checks the report name and the CRM email configuration on the
 * caller's thread. It then resolves the SMTP client for the configuration type into m_MailClient
 * and queues HandleReportAsync on the thread pool. That background pass loads the declaration and
 * its linked job, gathers report configurations from the job's customer account and the importer
 * or exporter account, and keeps those whose associated reports match both the report name and the
 * declaration's current status. One message is built per match, with the stored document attached
 * as a PDF, and ProcessEmails sends each through a fresh client, logging and skipping any that
 * fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using CYRETIX.Common.Email.Smtp;
using CYRETIX.Common.Encryption;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Controls.Wpf.RtfToHtml;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using ImpromptuInterface;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DocumentStoreService.EmailReports
{
    public class EmailCdsReportHandler : IEmailReportHandler
    {
        /// <summary>
        /// One logger shared by all instances, keyed to this class through reflection on the
        /// current method's declaring type.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Report type ids for import declarations. HandleImportTypeReports compares these with
        /// IReportType.Id to decide whether a configured report applies to the declaration's
        /// current status.
        /// </summary>
        private static readonly Guid m_CdsImportDeclarationReportPreLodgedDocumentId =
            new Guid("030ff084-f3b4-4302-891b-f5f8e761fa18");

        private static readonly Guid m_CdsImportDeclarationReportAcceptanceDocumentId =
            new Guid("4c1f1b70-9e2c-46bc-a14c-5794d68d1880");

        private static readonly Guid m_CdsImportDeclarationReportClearanceDocumentId =
            new Guid("57af9653-dba2-4e04-8a33-7c33753cebdd");

        private static readonly Guid m_CdsImportDeclarationReportGoodsReleasedDocumentId =
            new Guid("ca31fc7f-20dd-495f-9dce-5cf7ab1293d3");

        /// <summary>
        /// Report type ids for export declarations, used the same way by HandleExportTypeReports.
        /// </summary>
        private static readonly Guid m_CdsExportDeclarationReportLodgedDocumentId =
            new Guid("a7211d63-700d-4c18-8f40-a08a29049eac");

        private static readonly Guid m_CdsExportDeclarationReportArrivedDocumentId =
            new Guid("6763e29d-9b2d-4f1b-8cc4-f83c3595040b");

        private static readonly Guid m_CdsExportDeclarationReportDepartedDocumentId =
            new Guid("b3a18a3a-9c9d-434e-9e1e-f5bd690251a4");

        private static readonly Guid m_CdsExportDeclarationReportPermittedToProgressDocumentId =
            new Guid("a865acc7-d3a5-4344-8eac-ecfd39e595ab");

        /// <summary>
        /// Declaration status ids that HandleImportTypeReports groups together. A declaration in
        /// any of these nine statuses triggers a configuration only if that configuration carries
        /// the import acceptance report.
        /// </summary>
        private static readonly Guid[] m_DeclarationAcceptanceStatuses =
        {
            new Guid("A5D1C13A-04D8-46FD-B9B7-0C4709386AD5"),
            new Guid("9CD97592-F7B2-4B2D-B16B-132187445152"),
            new Guid("EC11601A-6241-4D5A-BA23-A8F001019562"),
            new Guid("11000F68-929C-4E1F-884A-B8FB4E86F873"),
            new Guid("21CF4ECD-20C1-4070-A2CA-3BDF8BCDCEB3"),
            new Guid("FC4C2802-88FD-4D4C-BF05-A8F001019041"),
            new Guid("5A00C980-CD10-4151-A1EC-76B45D522A51"),
            new Guid("014622FA-07DB-473E-9694-7DC1DCE1ECFE"),
            new Guid("FE395700-A7F6-4661-9EA4-A67A1F82DDC4")
        };

        /// <summary>
        /// Status ids for which an import declaration triggers the pre-lodged report. The first id
        /// in this list is also the single status that HandleExportTypeReports checks for the
        /// export lodged report.
        /// </summary>
        private static readonly Guid[] m_PreLodgedDeclarationStatuses =
        {
            new Guid("CE4617EC-29C3-4B99-A640-A8F0010176F6"),
            new Guid("DA57AC15-53A8-4770-8A67-A8F001018299"),
            new Guid("06B03354-3451-4EFD-AE57-7349C42E547C"),
            new Guid("71B0E8CA-6A1E-42AB-86BB-FA2CED586529"),
            new Guid("6589AFD5-B912-454D-A3A5-AF87D9881F60"),
            new Guid("63040700-6207-4481-9716-D96CA34C5C2A"),
            new Guid("4E250FF3-EAAD-4CD9-9B4F-CEDC0B139A72"),
            new Guid("4CF011B5-B959-4935-9898-B8F186C864A4")
        };

        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMarkupConverter m_MarkupConverter;
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Set by HandleReport before the background work is queued, and read later by
        /// ProcessEmails on the pool thread, so it must be assigned before HandleReportAsync is
        /// queued.
        /// </summary>
        private ISmtpMailClient m_MailClient;
        private readonly IDocumentStoreDataProvider m_DataProvider;
        private IEmailConfigurationServiceClient m_EmailConfigurationServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private ICrmServiceClient m_CrmServiceClient;
        private IJobServiceClient m_JobServiceClient;
        /// <summary>
        /// Cache of the signature converted to HTML. It is filled on the first conversion that
        /// yields a non-empty result and then reused for the lifetime of this handler.
        /// </summary>
        private string m_HtmlSignatureText;

        /// <summary>
        /// Each service client property creates its client through m_ServiceClientFactory on first
        /// access and returns the same instance afterwards.
        /// </summary>
        private IEmailConfigurationServiceClient EmailConfigurationServiceClient
        {
            get { return m_EmailConfigurationServiceClient ?? (m_EmailConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IEmailConfigurationServiceClient>()); }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ??
                       (m_EntityLinkingServiceClient =
                           m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        /// <summary>
        /// Only stores the dependencies; no service client is created until one of the lazy
        /// properties is first read.
        /// </summary>
        public EmailCdsReportHandler(
            IThreadPoolWrapper threadPoolWrapper,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IDocumentStoreDataProvider dataProvider,
            IMarkupConverter markupConverter,
            IUnityContainer unityContainer)
        {
            m_ThreadPoolWrapper = threadPoolWrapper;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = dataProvider;
            m_MarkupConverter = markupConverter;
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Entry point. An empty or null report name ends the call. So does a missing or incomplete
        /// email configuration. Otherwise the slow work runs on the thread pool, so the caller does
        /// not wait for service calls, document fetches or SMTP sends.
        /// </summary>
        public void HandleReport(IDocumentMetaDataInformation documentMetaDataInformation, string reportName)
        {
            if (string.IsNullOrEmpty(reportName))
            {
                Logger.Debug(x => x.Message("No report name specified for report: [{0}]. No need to E-Mail this report", documentMetaDataInformation.Name));
                return;
            }

            var emailConfiguration = EmailConfigurationServiceClient.GetCrmEmailConfiguration();
            if (emailConfiguration == null || !IsConfigurationValidForSendingEmails(emailConfiguration))
            {
                Logger.Info(x => x.Message("No E-Mail configuration exists or the SMTP configuration is not valid. Unable to E-Mail CRM documents"));
                return;
            }
            // The client is chosen here, after validation, because validation only accepts the
            // Basic and AzureActiveDirectory types, which are the two that
            // GetSmtpMailClientBasedOnSmtpConfigurationType can resolve.
            m_MailClient = GetSmtpMailClientBasedOnSmtpConfigurationType(emailConfiguration.SmtpConfiguration.Type);
            m_ThreadPoolWrapper.QueueUserWorkItem(x => HandleReportAsync(documentMetaDataInformation, reportName, emailConfiguration));
        }

        /// <summary>
        /// Resolves a named ISmtpMailClient registration from the Unity container, named after the
        /// configuration type. Any other type throws ArgumentOutOfRangeException.
        /// </summary>
        private ISmtpMailClient GetSmtpMailClientBasedOnSmtpConfigurationType(
            SmtpConfigurationType smtpConfigurationType)
        {
            switch(smtpConfigurationType)
            {
                case SmtpConfigurationType.Basic:
                    return m_UnityContainer.Resolve<ISmtpMailClient>("Basic");
                case SmtpConfigurationType.AzureActiveDirectory: 
                    return m_UnityContainer.Resolve<ISmtpMailClient>("AzureActiveDirectory");
                default:
                    throw new ArgumentOutOfRangeException(nameof(smtpConfigurationType), smtpConfigurationType, null);
            }
        }

        /// <summary>
        /// A configuration is usable only with an SMTP section and a sender address. Basic type
        /// also needs a host and a port string, although the port is not parsed here (GetPort later
        /// maps bad values to -1). AzureActiveDirectory also needs a tenant, username, client id
        /// and client secret. Any other type is rejected.
        /// </summary>
        private bool IsConfigurationValidForSendingEmails(ICrmEmailConfiguration emailConfiguration)
        {
            var smtpConfiguration = emailConfiguration?.SmtpConfiguration;
            if (smtpConfiguration == null)
            {
                Logger.Info(x => x.Message("CRM Email configuration doesn't contain valid SMTP configuration. CRM documents cannot be E-Mailed until this is resolved."));
                return false;
            }
            if (string.IsNullOrEmpty(emailConfiguration.SenderEmailAddress))
            {
                Logger.Info(x => x.Message("Sender email address not speicified."));
                return false;
            }
            if (emailConfiguration.SmtpConfiguration.Type == SmtpConfigurationType.Basic)
            {
                return !string.IsNullOrEmpty(smtpConfiguration.HostAddress) &&
                    !string.IsNullOrEmpty(smtpConfiguration.Port);
            }

            if (emailConfiguration.SmtpConfiguration.Type == SmtpConfigurationType.AzureActiveDirectory)
            {
               return !string.IsNullOrEmpty(smtpConfiguration.DirectoryTenantIdentity)
                          && !string.IsNullOrEmpty(smtpConfiguration.Username)
                          && !string.IsNullOrEmpty(smtpConfiguration.ApplicationClientIdentity)
                          && !string.IsNullOrEmpty(smtpConfiguration.ClientSecretValue);
            }
            return false;
        }

        /// <summary>
        /// Runs on a pool thread. It loads the declaration keyed by the document's Key and stops
        /// for a missing or trader dress rehearsal declaration. It then gathers report
        /// configurations and builds the messages. All of them are sent together only if at least
        /// one was built.
        /// </summary>
        private void HandleReportAsync(
            IDocumentMetaDataInformation documentMetaData,
            string reportName,
            ICrmEmailConfiguration emailConfiguration)
        {
            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(documentMetaData.Key);
            var declaration = CdsDeclarationServiceClient.GetDeclaration(declarationIdentifier);
            if (!IsDeclarationValidForProcessing(documentMetaData, declaration))
            {
                return;
            }
            var associatedJobHeader = GetJobHeaderAssociatedToCdsDeclaration(declarationIdentifier);
            var emailReports = GetCrmEmailReportConfigurations(declaration, associatedJobHeader);
            if (!emailReports.Any())
            {
                return;
            }
            IList<EmailMessageData> emailMessages = new List<EmailMessageData>();
            // Matching is a case-insensitive prefix test on report names. For example, reportName
            // "Clearance" matches an associated report named "Clearance Advice" but not "Advice
            // Clearance".
            foreach (var emailReport in emailReports.Where(
                x => x.AssociatedReports.Any(y => y.Name.StartsWith(reportName, StringComparison.OrdinalIgnoreCase))))
            {
                if (DoesCdsDeclarationStatusRequireEmail(emailReport.AssociatedReports, declaration))
                {
                    var emailMessage = BuildEmailMessage(emailConfiguration, emailReport, documentMetaData, declaration, associatedJobHeader, reportName);
                    if (emailMessage != null)
                    {
                        emailMessages.Add(emailMessage);
                    }
                }
            }
            if (emailMessages.Any())
            {
                ProcessEmails(emailMessages, emailConfiguration);
            }
        }

        /// <summary>
        /// Rejects a declaration that was not found and one flagged as a trader dress rehearsal,
        /// logging the reason. Only these two cases stop processing.
        /// </summary>
        private static bool IsDeclarationValidForProcessing(IDocumentMetaDataInformation documentMetaData, ICdsDeclaration declaration)
        {
            if (declaration == null)
            {
                Logger.Warn(x => x.Message("Unable to locate a CDS Declaration with ID: [{0}]", documentMetaData.Key));
                return false;
            }
            if (declaration.IsTraderDressRehearsal)
            {
                Logger.Debug(x => x.Message("No report should be E-Mailed for TDR declaration with ID: [{0}]", documentMetaData.Key));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Routes on the internal declaration type. Anything the extension does not report as an
        /// import type is treated as an export.
        /// </summary>
        private bool DoesCdsDeclarationStatusRequireEmail(IList<IReportType> associatedReports, ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.InternalDeclarationType.Id.IsDeclarationImportType())
            {
                if (HandleImportTypeReports(associatedReports, cdsDeclaration))
                {
                    return true;
                }
            }
            else
            {
                if (HandleExportTypeReports(associatedReports, cdsDeclaration))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the status against each status-to-report rule in turn and returns true at the
        /// first rule whose report is among the associated reports. A rule whose status matches but
        /// whose report is absent falls through to the next rule. The final pre-lodged rule returns
        /// its own result directly.
        /// </summary>
        private static bool HandleImportTypeReports(IList<IReportType> associatedReports, ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.DeclarationStatus.Id.Equals(Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6")))
            {
                if (associatedReports.Any(x => x.Id == m_CdsImportDeclarationReportClearanceDocumentId))
                {
                    return true;
                }
            }
            if (m_DeclarationAcceptanceStatuses.Contains(cdsDeclaration.DeclarationStatus.Id))
            {
                if (associatedReports.Any(x => x.Id == m_CdsImportDeclarationReportAcceptanceDocumentId))
                {
                    return true;
                }
            }
            // Either of these two status ids leads to the goods released report.
            if (cdsDeclaration.DeclarationStatus.Id.Equals(Guid.Parse("16612048-BEB4-44F3-93F7-FB0A635BCC6F"))
                || cdsDeclaration.DeclarationStatus.Id.Equals(Guid.Parse("C73B4BB4-B1A1-4433-B5E0-A8F001019C16")))
            {
                if (associatedReports.Any(x => x.Id == m_CdsImportDeclarationReportGoodsReleasedDocumentId))
                {
                    return true;
                }
            }
            if (m_PreLodgedDeclarationStatuses.Contains(cdsDeclaration.DeclarationStatus.Id))
            {
                return associatedReports.Any(x => x.Id == m_CdsImportDeclarationReportPreLodgedDocumentId);
            }
            return false;
        }

        /// <summary>
        /// Same fall-through scheme as the import rules. The first status id appears in two rules:
        /// a declaration in that status triggers a configuration that has the arrived report, and
        /// failing that, one that has the permitted to progress report.
        /// </summary>
        private static bool HandleExportTypeReports(IList<IReportType> associatedReports, ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.DeclarationStatus.Id.Equals(Guid.Parse("C3A71A8E-8037-4B09-9A38-653AD0F03FC9")))
            {
                if (associatedReports.Any(x => x.Id == m_CdsExportDeclarationReportArrivedDocumentId))
                {
                    return true;
                }
            }
            if (cdsDeclaration.DeclarationStatus.Id.Equals(Guid.Parse("CE4617EC-29C3-4B99-A640-A8F0010176F6")))
            {
                if (associatedReports.Any(x => x.Id == m_CdsExportDeclarationReportLodgedDocumentId))
                {
                    return true;
                }
            }
            if (cdsDeclaration.DeclarationStatus.Id.Equals(Guid.Parse("C3A71A8E-8037-4B09-9A38-653AD0F03FC9"))
                || cdsDeclaration.DeclarationStatus.Id.Equals(Guid.Parse("95309C7A-8995-4FC8-B5F2-FDFB00C06913")))
            {
                if (associatedReports.Any(x => x.Id == m_CdsExportDeclarationReportPermittedToProgressDocumentId))
                {
                    return true;
                }
            }
            if (cdsDeclaration.DeclarationStatus.Id.Equals(Guid.Parse("F06FA88B-208F-4CA3-81FD-A8F00101BE4C")))
            {
                return associatedReports.Any(x => x.Id == m_CdsExportDeclarationReportDepartedDocumentId);
            }
            return false;
        }

        /// <summary>
        /// Returns null when no job is linked to the declaration. Callers treat a null job header
        /// as "no job references", not as an error.
        /// </summary>
        private IJobHeader GetJobHeaderAssociatedToCdsDeclaration(IEntityIdentifier declarationIdentifier)
        {
            var jobLinkedToCdsDeclaration = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(declarationIdentifier);
            if (jobLinkedToCdsDeclaration == null)
            {
                return null;
            }
            return JobServiceClient.GetJob(jobLinkedToCdsDeclaration.Id, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Builds the candidate list. All of the job customer account's configurations are added
        /// first, as fetched. Importer (import types) or exporter (export types) configurations are
        /// then added only if their Id is not already present. For example, job reports A,B plus
        /// importer reports B,C give A,B,C.
        /// </summary>
        private IList<ICrmEmailReport> GetCrmEmailReportConfigurations(ICdsDeclaration declaration, IJobHeader associatedJobHeader)
        {
            var crmEmailReports = new List<ICrmEmailReport>();
            if (associatedJobHeader != null)
            {
                crmEmailReports.AddRange(
                    CrmServiceClient.GetEmailReports(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(associatedJobHeader.CustomerAccountId)));
            }
            if (declaration.InternalDeclarationType.Id.IsDeclarationImportType())
            {
                // AssociatedAccountId is nullable, and a trader with no linked CRM account
                // contributes no configurations.
                if (declaration.Importer.AssociatedAccountId != null)
                {
                    AddReportsToList(declaration.Importer.AssociatedAccountId.Value, crmEmailReports);
                }
            }
            if (declaration.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                if (declaration.Exporter.AssociatedAccountId != null)
                {
                    AddReportsToList(declaration.Exporter.AssociatedAccountId.Value, crmEmailReports);
                }
            }
            return crmEmailReports;
        }

        /// <summary>
        /// Confirms the account exists before asking for its email reports, and adds nothing if it
        /// does not. Each report is added only when no report with the same Id is already in the
        /// list, which keeps duplicates out across the job and trader accounts. Despite the
        /// variable name, this also serves the exporter account.
        /// </summary>
        private void AddReportsToList(Guid associatedAccountId, List<ICrmEmailReport> crmEmailReports)
        {
            var crmImporterAccount = CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(associatedAccountId));
            if (crmImporterAccount == null)
            {
                return;
            }
            var emailReports = CrmServiceClient.GetEmailReports(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(crmImporterAccount.Id));
            foreach (var crmEmailReport in emailReports)
            {
                if (crmEmailReports.All(x => x.Id != crmEmailReport.Id))
                {
                    crmEmailReports.Add(crmEmailReport);
                }
            }
        }

        /// <summary>
        /// Builds the message, or returns null when there are no attachments. With signature rich
        /// text, the body becomes HTML: line breaks become &lt;br/&gt; and the converted signature
        /// is appended, and StandardEmailBodyText is not used. Without it, the body stays plain
        /// text, with the standard text added after a blank line.
        /// </summary>
        private EmailMessageData BuildEmailMessage(ICrmEmailConfiguration emailConfiguration, ICrmEmailReport crmEmailReport,
            IDocumentMetaDataInformation documentMetaData, ICdsDeclaration declaration, IJobHeader associatedJobHeader, string reportName)
        {
            var attachments = GetEmailAttachment(reportName, documentMetaData.DocumentId);
            if (!attachments.Any())
            {
                return null;
            }
            var isHtmlBody = false;
            var messageBody = GetEmailMessageBody(declaration, associatedJobHeader);
            if (!string.IsNullOrEmpty(emailConfiguration.EmailSignatureRichText))
            {
                isHtmlBody = true;
                messageBody = messageBody.Replace(Environment.NewLine, "<br/>") + "<br/>" + GetHtmlFromRtf(emailConfiguration.EmailSignatureRichText);
            }
            else
            {
                messageBody = messageBody + Environment.NewLine + Environment.NewLine + emailConfiguration.StandardEmailBodyText;
            }

            // ImpromptuInterface's ActLike wraps the anonymous object in a proxy that implements
            // ISmtpMailMessage, so no concrete message class is needed.
            var smtpMailMessage = new
            {
                From = emailConfiguration.SenderEmailAddress,
                To = crmEmailReport.EmailTo,
                Subject = GetMessageSubject(crmEmailReport.Subject, declaration, associatedJobHeader),
                Body = messageBody,
                Attachments = attachments
            }.ActLike<ISmtpMailMessage>();
            
            return new EmailMessageData(smtpMailMessage, crmEmailReport.CarbonCopy, crmEmailReport.BlindCarbonCopy, isHtmlBody);
        }

        /// <summary>
        /// Returns the cached HTML signature when present, so the RTF conversion runs at most once
        /// per handler as long as it yields text. The argument is ignored once the cache is filled.
        /// </summary>
        private string GetHtmlFromRtf(string rtfText)
        {
            if (!string.IsNullOrEmpty(m_HtmlSignatureText))
            {
                return m_HtmlSignatureText;
            }
            m_HtmlSignatureText = ConvertRtfToHtml(rtfText);
            return m_HtmlSignatureText;
        }

        /// <summary>
        /// The RTF converter comes from a WPF-based control library, and WPF components need a
        /// single-threaded apartment. The conversion therefore runs on a new STA thread, and Join
        /// blocks until it finishes. The result travels back through the shared
        /// ConvertRtfThreadData object and is read only after Join returns.
        /// </summary>
        private string ConvertRtfToHtml(string rtfText)
        {
            var thread = new Thread(ConvertRtfInStaThread);
            var threadData = new ConvertRtfThreadData
            {
                RtfText = rtfText
            };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start(threadData);
            thread.Join();
            return threadData.HtmlText;
        }

        /// <summary>
        /// Thread entry point. It receives the ConvertRtfThreadData passed to Thread.Start and
        /// writes the converted HTML into it.
        /// </summary>
        private void ConvertRtfInStaThread(object rtf)
        {
            var threadData = rtf as ConvertRtfThreadData;
            threadData.HtmlText = m_MarkupConverter.ConvertRtfToHtml(threadData.RtfText);
        }

        /// <summary>
        /// Builds the plain-text body in a fixed order: intro line, trader reference, DUCR, job
        /// reference and external references, LRN, then entry date and MRN. Each section begins
        /// with two line breaks, so sections are separated by one blank line, and optional sections
        /// are simply left out.
        /// </summary>
        private string GetEmailMessageBody(ICdsDeclaration declaration, IJobHeader associatedJobHeader)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("Please find attached documents relating to the consignment with the following references:");
            AddDeclarationTraderReference(declaration, stringBuilder);
            AddDeclarationUniqueConsignmentReference(declaration, stringBuilder);
            AddJobRelatedReferences(associatedJobHeader, stringBuilder);
            OtherDeclarationReferences(declaration, stringBuilder);
            AddAcceptanceDetails(declaration, stringBuilder);
            return stringBuilder.ToString();
        }
        
        /// <summary>
        /// Always writes the LRN line, even when LocalReferenceNumber is empty.
        /// </summary>
        private void OtherDeclarationReferences(ICdsDeclaration declaration, StringBuilder stringBuilder)
        {
            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendFormat("Other Declaration References: LRN {0}", declaration.LocalReferenceNumber);
        }

        private void AddDeclarationTraderReference(ICdsDeclaration declaration, StringBuilder stringBuilder)
        {
            if (string.IsNullOrEmpty(declaration.TraderReference))
            {
                return;
            }
            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendFormat("Trader Reference: {0}", declaration.TraderReference);
        }

        private static void AddDeclarationUniqueConsignmentReference(ICdsDeclaration declaration,
            StringBuilder stringBuilder)
        {
            //DUCR
            var ucrNumber = GetDeclarationUcrFromPreviousDocuments(declaration.PreviousDocuments);
            // The printed value is the first non-empty DCR previous-document reference, not
            // DeclarationUcr itself.
            if (string.IsNullOrEmpty(declaration.DeclarationUcr))
            {
                return;
            }
            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendFormat("DUCR: {0}", ucrNumber);
        }

        /// <summary>
        /// Returns the reference of the first previous document of type "DCR" with a non-empty
        /// reference, or null when there is none. The type comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        private static string GetDeclarationUcrFromPreviousDocuments(
            IList<ICdsPreviousDocument> previousDocuments)
        {
            return
                previousDocuments.FirstOrDefault(
                    x => x.Type == "DCR" && !string.IsNullOrEmpty(x.Reference))?.Reference;
        }

        /// <summary>
        /// Same lookup as the DCR one, for type "MCR".
        /// </summary>
        private static string GetDeclarationMcrFromPreviousDocuments(
            IList<ICdsPreviousDocument> previousDocuments)
        {
            return
                previousDocuments.FirstOrDefault(
                    x => x.Type == "MCR" && !string.IsNullOrEmpty(x.Reference))?.Reference;
        }

        /// <summary>
        /// Same lookup for type "DCS", but only references of at most three characters qualify. For
        /// example, "001" is returned and "0001" is skipped.
        /// </summary>
        private static string GetDeclarationUcrPartNumberFromPreviousDocuments(IList<ICdsPreviousDocument> previousDocuments)
        {
            return
                previousDocuments.FirstOrDefault(
                    x => x.Type == "DCS" && !string.IsNullOrEmpty(x.Reference) && !(x.Reference.Length > 3))
                    ?.Reference;
        }

        /// <summary>
        /// Skips the whole job section, external references included, when there is no job or it
        /// has no job reference.
        /// </summary>
        private void AddJobRelatedReferences(IJobHeader associatedJobHeader, StringBuilder stringBuilder)
        {
            if (associatedJobHeader == null || string.IsNullOrEmpty(associatedJobHeader.JobReference))
            {
                return;
            }

            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendFormat("Job Reference: {0}", associatedJobHeader.JobReference);
            AddJobExternalReferences(associatedJobHeader.Id, stringBuilder);
        }


        /// <summary>
        /// Each part is optional. The acceptance date uses the short date pattern of the current
        /// culture ("d"), and the MRN is written only when present.
        /// </summary>
        private static void AddAcceptanceDetails(ICdsDeclaration declaration, StringBuilder stringBuilder)
        {
            if (declaration.CdsAcceptanceDate.HasValue)
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
                stringBuilder.AppendFormat("Entry Date: {0:d}", declaration.CdsAcceptanceDate.Value);
            }
            if (!string.IsNullOrEmpty(declaration.MovementReferenceNumber))
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
                stringBuilder.AppendFormat("MRN: {0}", declaration.MovementReferenceNumber);
            }
        }

        /// <summary>
        /// Lists each external reference as "Code - ReferenceNumber" on its own line. A line break
        /// goes between entries but not after the last, so the next section's two leading breaks
        /// still give exactly one blank line. For two entries: "Other Job References:", "A - 1", "B
        /// - 2".
        /// </summary>
        private void AddJobExternalReferences(Guid jobHeaderId, StringBuilder stringBuilder)
        {
            var externalReferences = JobServiceClient.GetExternalReferences(jobHeaderId);
            if (externalReferences == null || !externalReferences.Any())
            {
                return;
            }

            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("Other Job References:");
            for (var i = 0; i < externalReferences.Count; i++)
            {
                stringBuilder.AppendFormat("{0} - {1}", externalReferences[i].Code, externalReferences[i].ReferenceNumber);
                if (i + 1 != externalReferences.Count)
                {
                    stringBuilder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Always returns a single PDF attachment. The file name is the report name with its
        /// extension replaced or added, so "Clearance" becomes "Clearance.pdf". Each call fetches
        /// the document again, so every message gets its own stream.
        /// </summary>
        private IList<ISmtpMessageAttachment> GetEmailAttachment(string reportName, Guid documentId)
        {
            return new List<ISmtpMessageAttachment>
            {
                new
                {
                    FileName = Path.ChangeExtension(reportName, ".pdf"),
                    ContentStream = GetAttachmentStream(documentId),
                    MediaType = "application/pdf"
                }.ActLike<ISmtpMessageAttachment>()
            };
        }

        /// <summary>
        /// With no configured subject, returns a default subject naming the DUCR. Otherwise it
        /// replaces the [DUCR], [PART], [MUCR], [JOBREF] and [TRADERREF] tokens with trimmed
        /// values. String.Replace with a null value removes the token, so for example "Docs [DUCR]
        /// [PART]" with DCR " X1 " and no DCS becomes "Docs X1 ". Matching is case-sensitive.
        /// </summary>
        private string GetMessageSubject(string subject, ICdsDeclaration declaration, IJobHeader jobHeader)
        {
            var declarationUcrFromPreviousDocuments = GetDeclarationUcrFromPreviousDocuments(declaration.PreviousDocuments);
            if (string.IsNullOrEmpty(subject))
            {
                return new StringBuilder().AppendFormat("Copy Documentation For Consignment: {0}",
                        declarationUcrFromPreviousDocuments?.Trim())
                    .ToString();
            }

            var declarationMcrFromPreviousDocuments = GetDeclarationMcrFromPreviousDocuments(declaration.PreviousDocuments);
            var ucrPartNumber = GetDeclarationUcrPartNumberFromPreviousDocuments(declaration.PreviousDocuments);
            return
                subject.Replace("[DUCR]", declarationUcrFromPreviousDocuments?.Trim())
                    .Replace("[PART]", ucrPartNumber?.Trim())
                    .Replace("[MUCR]", declarationMcrFromPreviousDocuments?.Trim())
                    .Replace("[JOBREF]", jobHeader?.JobReference?.Trim())
                    .Replace("[TRADERREF]", declaration.TraderReference?.Trim());

        }
        
        /// <summary>
        /// The as-cast yields null when the provider returns a stream that is not a MemoryStream.
        /// </summary>
        private MemoryStream GetAttachmentStream(Guid documentId)
        {
            Logger.Debug(x => x.Message("Invoking data provider to fetch document stream for DocumentID: [{0}]", documentId));
            return m_DataProvider.GetDocument(documentId) as MemoryStream;
        }

        /// <summary>
        /// Converts the configuration once, then sends each message through its own client, which
        /// is disposed by the using block. An exception is logged and the loop continues, so one
        /// failed send does not stop the remaining messages.
        /// </summary>
        private void ProcessEmails(IList<EmailMessageData> emailMessages, ICrmEmailConfiguration emailConfiguration)
        {
            var mailClientConfiguration = ConvertSmtpMailConfiguration(emailConfiguration);
            foreach (var emailMessage in emailMessages)
            {
                Logger.Debug(x => x.Message("Mail Configuration: {0}", mailClientConfiguration.ToDebugString()));
                Logger.Debug("Sending Email...");
                try
                {
                    using (var client = m_MailClient.GetClient(mailClientConfiguration))
                    {
                        client.SendMessage(
                            emailMessage.Message,
                            emailMessage.Cc,
                            emailMessage.Bcc,
                            emailMessage.IsHtmlBody);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("An unexpected exception occurred when attempting to sent E-Mail message")
                        .Exception(e));
                    continue;
                }
                Logger.Debug("Email Sent...");
            }
        }

        /// <summary>
        /// Basic type maps host, parsed port, credentials, SSL and domain. Every other type gets
        /// the Azure Active Directory shape of client id, username, secret and tenant. Validation
        /// lets only these two types reach this point.
        /// </summary>
        private ISmtpMailClientConfiguration ConvertSmtpMailConfiguration(ICrmEmailConfiguration emailConfiguration)
        {
            if (emailConfiguration.SmtpConfiguration.Type == SmtpConfigurationType.Basic)
            {
                return new SmtpMailClientConfiguration
                {
                    MailServer = emailConfiguration.SmtpConfiguration.HostAddress,
                    Port = GetPort(emailConfiguration.SmtpConfiguration.Port),
                    UserName = emailConfiguration.SmtpConfiguration.Username,
                    Password = GetPassword(emailConfiguration.SmtpConfiguration.Password),
                    EnableSsl = emailConfiguration.SmtpConfiguration.UseSsl,
                    Domain = emailConfiguration.SmtpConfiguration.Domain,
                }.ActLike<ISmtpMailClientConfiguration>();
            }

            return new SmtpMailClientConfiguration
            {
                ClientId = emailConfiguration.SmtpConfiguration.ApplicationClientIdentity,
                UserName = emailConfiguration.SmtpConfiguration.Username,
                Key = emailConfiguration.SmtpConfiguration.ClientSecretValue,
                TenantId = emailConfiguration.SmtpConfiguration.DirectoryTenantIdentity
            }.ActLike<ISmtpMailClientConfiguration>();
        }

        /// <summary>
        /// The stored password is decrypted with DesEncryption before use. A null or empty password
        /// is returned unchanged without calling the decryptor.
        /// </summary>
        private static string GetPassword(string password)
        {
            if (!string.IsNullOrEmpty(password))
            {
                var desEncryption = new DesEncryption();
                return desEncryption.Decrypt(password);
            }
            return password;
        }

        /// <summary>
        /// Returns -1 for an empty or non-numeric port. For example, "587" gives 587 and "smtp"
        /// gives -1.
        /// </summary>
        private int GetPort(string emailConfigurationPort)
        {
            if (string.IsNullOrEmpty(emailConfigurationPort))
            {
                return -1;
            }
            int port;
            if (int.TryParse(emailConfigurationPort, out port))
            {
                return port;
            }
            return -1;
        }

        /// <summary>
        /// Carries the RTF input to the STA thread and the HTML result back to ConvertRtfToHtml.
        /// </summary>
        private class ConvertRtfThreadData
        {
            public string RtfText { get; set; }
            public string HtmlText { get; set; }
        }
        
        /// <summary>
        /// Read-only bundle of one built message with its Cc and Bcc strings and body format, set
        /// at construction and passed as-is to SendMessage.
        /// </summary>
        private class EmailMessageData
        {
            public ISmtpMailMessage Message { get; }
            public string Cc { get; }
            public string Bcc { get; }
            public bool IsHtmlBody { get; }

            public EmailMessageData(ISmtpMailMessage message, string cc, string bcc, bool isHtmlBody)
            {
                Message = message;
                Cc = cc;
                Bcc = bcc;
                IsHtmlBody = isHtmlBody;
            }
        }
    }
}
