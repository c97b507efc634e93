/*
 * Emails generated declaration reports to the recipients set up on customer accounts. The public
 * entry point checks the email configuration, picks an SMTP client for the configuration type and
 * queues the remaining work on the thread pool. That background work loads the declaration and its
 * linked job and gathers report configurations from the job's customer and from the consignee or
 * consignor. It then builds one message for each configuration that lists the report, and sends
 * the messages one by one. Some reports travel in pairs: the first one to arrive is parked in a
 * cache service and nothing is sent until its partner arrives, at which point both are attached to
 * one message.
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
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Controls.Wpf.RtfToHtml;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using ImpromptuInterface;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DocumentStoreService.EmailReports
{
    /// <summary>
    /// Instance state (lazily created service clients, the chosen mail client, the converted
    /// signature) is written on the calling thread or inside work items and read later by the work
    /// items that HandleReport queues.
    /// </summary>
    public class EmailReportHandler : IEmailReportHandler
    {
        /// <summary>
        /// Carries the RTF input into the STA worker thread and the HTML result back out; the
        /// caller reads HtmlText only after Join has returned.
        /// </summary>
        private class ConvertRtfThreadData
        {
            public string RtfText { get; set; }

            public string HtmlText { get; set; }
        }

        /// <summary>
        /// Keeps the copy recipients and body format beside the message proxy, because they are
        /// passed separately to SendMessage rather than set on the message.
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

        /// <summary>
        /// The logger is created once per type, using reflection to find the declaring type when
        /// the class is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used only from the STA thread started by ConvertRtfToHtml.
        /// </summary>
        private IMarkupConverter m_MarkupConverter;
        
        private readonly IUnityContainer m_UnityContainer;

        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Replaced on every HandleReport call from the configuration's SMTP type and read later by
        /// ProcessEmails on a pool thread.
        /// </summary>
        private ISmtpMailClient m_MailClient;

        private readonly IDocumentStoreDataProvider m_DataProvider;

        private readonly IXmlSerialization m_XmlSerialization;

        private IEmailConfigurationServiceClient m_EmailConfigurationServiceClient;

        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        private IDeclarationServiceClient m_DeclarationServiceClient;

        private ICrmServiceClient m_CrmServiceClient;

        private ICacheServiceClient m_CacheServiceClient;

        private IJobServiceClient m_JobServiceClient;


        /// <summary>
        /// Holds the first non-empty HTML signature produced by GetHtmlFromRtf; once set, it is
        /// returned for every later message without converting again.
        /// </summary>
        private string m_HtmlSignatureText;

        /// <summary>
        /// Serialises the cache read followed by a store or an attach-and-expire in
        /// GetMailAttachmentsIncludingAccompanyingDocuments, so that when this instance handles two
        /// paired reports at once, one finishes its store before the other reads.
        /// </summary>
        private readonly object m_LockObject = new object();

        /// <summary>
        /// Created through the factory on first use and reused afterwards; the service client
        /// properties below follow the same pattern.
        /// </summary>
        private IEmailConfigurationServiceClient EmailConfigurationServiceClient 
        { 
            get
            {
                return m_EmailConfigurationServiceClient ?? 
                       ( m_EmailConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IEmailConfigurationServiceClient>() );
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ??
                       (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private IDeclarationServiceClient DeclarationServiceClient
        {
            get
            {
                return m_DeclarationServiceClient ??
                       (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());
            }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                return m_CrmServiceClient ??
                       (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>());
            }
        }

        private ICacheServiceClient CacheServiceClient
        {
            get
            {
                return m_CacheServiceClient ??
                       (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
            }
        }

        private IJobServiceClient JobServiceClient 
        {
            get
            {
                return m_JobServiceClient ??
                       (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        /// <summary>
        /// Only stores its dependencies; no service is contacted until the first report is handled.
        /// </summary>
        public EmailReportHandler(IThreadPoolWrapper threadPoolWrapper, 
                                    IServiceClientFactory serviceClientFactory,
                                    IDomainEntitiesProvider domainEntitiesProvider,
                                    IDocumentStoreDataProvider dataProvider,
                                    IXmlSerialization xmlSerialization,
                                    IMarkupConverter markupConverter,
                                    IUnityContainer unityContainer)
        {
            m_ThreadPoolWrapper = threadPoolWrapper;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = dataProvider;
            m_XmlSerialization = xmlSerialization;
            m_MarkupConverter = markupConverter;
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Runs the cheap checks on the calling thread and returns after a log entry when there is
        /// no report name or no usable configuration. Everything else runs on a pool thread, so the
        /// caller gets no result and no exception from building or sending.
        /// </summary>
        public void HandleReport(IDocumentMetaDataInformation documentMetaDataInformation, string reportName)
        {
            if (string.IsNullOrEmpty(reportName))
            {
                Logger.Debug(x => x.Message("No report name specified for report: [{0}]. No need to E-Mail this report",
                                            documentMetaDataInformation.Name));
                return;
            }

            // Fetched again on every call, so configuration changes apply to the next report
            // handled.
            var emailConfiguration = EmailConfigurationServiceClient.GetCrmEmailConfiguration();

            if (emailConfiguration == null || !IsConfigurationValidForSendingEmails(emailConfiguration))
            {
                Logger.Debug(x => x.Message("No E-Mail configuration exists. Unable to E-Mail documents"));
                return;
            }


            // The validation above already rejects every type except Basic and
            // AzureActiveDirectory, so the throwing default branch in the resolver is not reached
            // from this call.
            m_MailClient = GetSmtpMailClientBasedOnSmtpConfigurationType(emailConfiguration.SmtpConfiguration.Type);
                                                                               
            // The configuration fetched above is captured and handed to the work item, so the work
            // item does not fetch it again.
            m_ThreadPoolWrapper.QueueUserWorkItem(x => HandleReportAsync(documentMetaDataInformation, reportName, emailConfiguration));
        }

        /// <summary>
        /// Maps the configuration type to a named Unity registration; the names "Basic" and
        /// "AzureActiveDirectory" must match the names used when the container was configured.
        /// </summary>
        private ISmtpMailClient GetSmtpMailClientBasedOnSmtpConfigurationType(SmtpConfigurationType smtpConfigurationType)
        {
            switch (smtpConfigurationType)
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
        /// Requires an SMTP section and a sender address for every type, then checks the fields
        /// that type needs; any other type counts as invalid. Values are only checked for being
        /// non-empty, so a Basic port of "abc" passes here and later becomes -1 in GetPort.
        /// </summary>
        private bool IsConfigurationValidForSendingEmails(ICrmEmailConfiguration emailConfiguration)
        {
            var smtpConfiguration = emailConfiguration?.SmtpConfiguration;

            if (smtpConfiguration == null)
            {
                Logger.Warn(x => x.Message("CRM Email configuration doesn't contain valid SMTP configuration. CRM documents cannot be E-Mailed until this is resolved."));
                return false;
            }

            if (string.IsNullOrEmpty(emailConfiguration.SenderEmailAddress))
            {
                Logger.Info(x => x.Message("Sender email address not speicified."));
                return false;
            }

            if (emailConfiguration.SmtpConfiguration.Type == SmtpConfigurationType.Basic)
            {
                // Username and password are not required for Basic, so a server that accepts
                // unauthenticated mail can be configured.
                return !string.IsNullOrEmpty( smtpConfiguration.HostAddress ) && !string.IsNullOrEmpty( smtpConfiguration.Port );
            }

            if (emailConfiguration.SmtpConfiguration.Type == SmtpConfigurationType.AzureActiveDirectory)
            {
                return !string.IsNullOrEmpty(smtpConfiguration.DirectoryTenantIdentity) && !string.IsNullOrEmpty(smtpConfiguration.Username) &&
                       !string.IsNullOrEmpty(smtpConfiguration.ApplicationClientIdentity) && !string.IsNullOrEmpty(smtpConfiguration.ClientSecretValue);
            }

            return false;
        }

        private void HandleReportAsync(IDocumentMetaDataInformation documentMetaData, string reportName, ICrmEmailConfiguration emailConfiguration)
        {
            // The document key is the declaration identifier; the same identifier is used for both
            // the declaration lookup and the linked-job lookup.
            var declarationId = m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(documentMetaData.Key);

            var declaration = DeclarationServiceClient.GetGbDeclarationById(declarationId);

            if (declaration == null)
            {
                Logger.Warn(x => x.Message("Unable to locate a CHIEF Declaration with ID: [{0}]", documentMetaData.Key));
                return;
            }

            // May be null when no job is linked; then only consignee or consignor configurations
            // apply and the body has no job references.
            var associatedJobHeader = EntityLinkingServiceClient.GetJobLinkedToDeclaration(declarationId);

            var crmEmailReportConfigurations = GetCrmEmailReportConfigurations(declaration, associatedJobHeader);

            if (!crmEmailReportConfigurations.Any())
            {
                return;
            }

            IList<EmailMessageData> emailMessages = new List<EmailMessageData>();

            foreach (var crmEmailReport in crmEmailReportConfigurations)
            {
                // A configuration gets a message only when it lists this report by display name.
                // The comparison is ordinal and case-sensitive, unlike the case-insensitive
                // pairing check in GetEmailAttachments.
                if (crmEmailReport.AssociatedReports.Any( x => x.DisplayName.Equals(reportName)))
                {
                    var emailMessage = BuildEmailMessage(emailConfiguration, crmEmailReport, documentMetaData, declaration, associatedJobHeader, reportName);

                    // Null means there is nothing to attach yet, which happens when this report is
                    // the first of a pair and has been parked in the cache.
                    if (emailMessage != null)
                    {
                        emailMessages.Add(emailMessage);
                    }
                }
            }

            // All messages are built before any is sent, so a failure while building one stops the
            // sending of all of them.
            if (emailMessages.Any())
            {
                ProcessEmails(emailMessages, emailConfiguration);
            }
        }

        /// <summary>
        /// Collects configurations from up to two accounts: the job's customer first, then the
        /// consignee for imports or the consignor for exports. Entries from the second account are
        /// added only when no entry with the same Id is present. For example, customer {A, B} and
        /// consignee {B, C} give {A, B, C}, so a configuration shared by both accounts produces one
        /// message.
        /// </summary>
        private IList<ICrmEmailReport> GetCrmEmailReportConfigurations(IGbDeclaration declaration, IJobHeader associatedJobHeader)
        {
            var crmEmailReportConfigurations = new List<ICrmEmailReport>();

            if (associatedJobHeader != null)
            {
                crmEmailReportConfigurations.AddRange(CrmServiceClient.GetEmailReports(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(associatedJobHeader.CustomerAccountId)));
            }

            // Import is checked first, and a declaration that counts as an import returns here
            // without looking at the consignor.
            if (declaration.DeclarationType.IsImport && declaration.Consignee?.AccountId != null)
            {
                foreach (var crmEmailReport in CrmServiceClient.GetEmailReports(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declaration.Consignee.AccountId.Value)))
                {
                    if (crmEmailReportConfigurations.All(x => x.Id != crmEmailReport.Id))
                    {
                        crmEmailReportConfigurations.Add(crmEmailReport);
                    }
                }

                return crmEmailReportConfigurations;
            }

            if (declaration.DeclarationType.IsExport && declaration.Consignor?.AccountId != null)
            {
                foreach (var crmEmailReport in CrmServiceClient.GetEmailReports(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declaration.Consignor.AccountId.Value)))
                {
                    if (crmEmailReportConfigurations.All(x => x.Id != crmEmailReport.Id))
                    {
                        crmEmailReportConfigurations.Add(crmEmailReport);
                    }
                }
            }

            return crmEmailReportConfigurations;
        }

        /// <summary>
        /// Returns null when GetEmailAttachments yields nothing. Otherwise it combines the
        /// reference body, the signature or standard text, the subject from GetMessageSubject and
        /// the attachments into one message.
        /// </summary>
        private EmailMessageData BuildEmailMessage(ICrmEmailConfiguration emailConfiguration, ICrmEmailReport crmEmailReport, IDocumentMetaDataInformation documentMetaData, IGbDeclaration declaration, IJobHeader associatedJobHeader, string reportName)
        {
            var emailAttachments = GetEmailAttachments(crmEmailReport, reportName, documentMetaData.DocumentId, declaration);

            if (!emailAttachments.Any())
            {
                return null;
            }

            var isHtml = false;

            var body = GetEmailMessageBody(declaration, associatedJobHeader);
             
            // When a rich-text signature exists, the body becomes HTML: newlines in the reference
            // text turn into <br/> and the converted signature is appended, and
            // StandardEmailBodyText is not used. Otherwise the body stays plain text, with the
            // standard text after a blank line.
            if ( !string.IsNullOrEmpty( emailConfiguration.EmailSignatureRichText ) )
            {
                isHtml = true;
                body = $"{body.Replace( Environment.NewLine, "<br/>" )}<br/>" + GetHtmlFromRtf( emailConfiguration.EmailSignatureRichText );
            }
            else
            {
                body = $"{body}{Environment.NewLine}{Environment.NewLine}{emailConfiguration.StandardEmailBodyText}";
            }

            // The property names must match the ISmtpMailMessage members, because ActLike binds
            // them by name at run time; a misspelt name still compiles and fails only when that
            // member is used.
            var anonMessage = new
            {
                Sender = emailConfiguration.SenderEmailAddress,
                Recipient = crmEmailReport.EmailTo,
                Subject = GetMessageSubject(crmEmailReport.Subject, declaration, associatedJobHeader),
                Body = body,
                Attachments = emailAttachments
            };

            return new EmailMessageData(Impromptu.ActLike<ISmtpMailMessage>(anonMessage), crmEmailReport.CarbonCopy, crmEmailReport.BlindCarbonCopy, isHtml);
        }

        /// <summary>
        /// Converts once and then returns the stored result, so this instance keeps sending the
        /// first converted signature even if the configured rich text changes later. An empty
        /// conversion result is not stored, and the conversion is tried again next time.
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

        /// <summary>The convert message contents.</summary>
        /// <param name="rtfText">The message string.</param>
        /// <returns>The html message.</returns>
        private string ConvertRtfToHtml( string rtfText )
        {
            // this has to be an STA thread
            var thread = new Thread( ConvertRtfInSTAThread );

            // The same object is read after Join, which makes the HtmlText written on the worker
            // thread visible here.
            var data = new ConvertRtfThreadData { RtfText = rtfText };

            // set apartment
            thread.SetApartmentState( ApartmentState.STA );

            // start it
            thread.Start( data );

            // join it
            thread.Join();

            // return
            return data.HtmlText;
        }

        /// <summary>The convert rtf in sta thread.</summary>
        /// <param name="rtf">The rtf.</param>
        private void ConvertRtfInSTAThread( object rtf )
        {
            // The cast matches the ConvertRtfThreadData instance that ConvertRtfToHtml passes to
            // Start.
            var converterData = rtf as ConvertRtfThreadData;
            converterData.HtmlText = m_MarkupConverter.ConvertRtfToHtml( converterData.RtfText );
        }

        /// <summary>
        /// Builds the plain-text reference block from a fixed opening line and then each available
        /// reference, each preceded by a blank line. The order is trader reference, DUCR, job
        /// reference with its external references, declaration external references and entry
        /// details; sections without data add nothing. For example, trader reference T1 and DUCR D1
        /// alone give the opening line, a blank line, "Trader Reference: T1", a blank line, "DUCR:
        /// D1".
        /// </summary>
        private string GetEmailMessageBody(IGbDeclaration declaration, IJobHeader associatedJobHeader)
        {
            var stringBuilder = new StringBuilder();
                 
            stringBuilder.Append("Please find attached documents relating to the consignment with the following references:");

            AddDeclarationTraderReference(declaration, stringBuilder);
            AddDeclarationUniqueConsignmentReference(declaration, stringBuilder);
            AddJobRelatedReferences(associatedJobHeader, stringBuilder);
            AddDeclarationExternalReferences(declaration.ExternalReferences, stringBuilder);
            AddSadAcceptanceResponseDetails(declaration, stringBuilder);

            return stringBuilder.ToString();
        }

        private void AddDeclarationTraderReference(IGbDeclaration declaration, StringBuilder stringBuilder)
        {
            if (string.IsNullOrEmpty(declaration.TraderReference))
            {
                return;
            }
            
            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendFormat("Trader Reference: {0}", declaration.TraderReference);
        }

        private static void AddDeclarationUniqueConsignmentReference(IGbDeclaration declaration, StringBuilder stringBuilder)
        {
            if (string.IsNullOrEmpty(declaration.DeclarationUcr))
            {
                return;
            }
            
            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendFormat("DUCR: {0}", declaration.DeclarationUcr);
        }

        /// <summary>
        /// The early return also skips AddJobExternalReferences, so the job's external references
        /// are listed only when the job reference is non-empty.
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
        /// Requires an EPU number. A null entry number leaves the line ending in a hyphen: EPU
        /// "120" with no entry number gives "Entry Number: 120-".
        /// </summary>
        private static void AddSadAcceptanceResponseDetails(IGbDeclaration declaration, StringBuilder stringBuilder)
        {
            if (declaration.SadResponse?.SadAcceptanceResponse == null || string.IsNullOrEmpty(declaration.SadResponse.SadAcceptanceResponse.EntryEpuNumber))
            {
                return;
            }

            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendFormat("Entry Number: {0}-{1}", declaration.SadResponse.SadAcceptanceResponse.EntryEpuNumber.Trim(), declaration.SadResponse.SadAcceptanceResponse.EntryNumber?.Trim());

            // Acceptance time wins over entry time; {0:d} writes the short date pattern of the
            // current culture of the pool thread.
            if (declaration.SadResponse.SadAcceptanceResponse.AcceptanceTime.HasValue)
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
                stringBuilder.AppendFormat("Entry Date: {0:d}", declaration.SadResponse.SadAcceptanceResponse.AcceptanceTime.Value);
            }
            else if (declaration.SadResponse.SadAcceptanceResponse.EntryTime.HasValue)
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
                stringBuilder.AppendFormat("Entry Date: {0:d}", declaration.SadResponse.SadAcceptanceResponse.EntryTime.Value);
            }

            // The MRN paragraph is independent of the date paragraph, so it can appear with or
            // without a date.
            if (!string.IsNullOrEmpty(declaration.SadResponse.SadAcceptanceResponse.Mrn))
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
                stringBuilder.AppendFormat("MRN: {0}", declaration.SadResponse?.SadAcceptanceResponse?.Mrn);
            }
        }

        /// <summary>
        /// Calls the job service each time a message is built. References are written one per line
        /// as "Code - ReferenceNumber", with no newline after the last one, so the next section's
        /// leading AppendLine pair sets the spacing.
        /// </summary>
        private void AddJobExternalReferences(Guid jobHeaderId, StringBuilder stringBuilder)
        {
            var externalJobReferences = JobServiceClient.GetExternalReferences(jobHeaderId);

            if (externalJobReferences == null || !externalJobReferences.Any())
            {
                return;
            }

            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("Other Job References:");

            for (var index = 0; index < externalJobReferences.Count; index++)
            {
                stringBuilder.AppendFormat("{0} - {1}", externalJobReferences[index].Code, externalJobReferences[index].ReferenceNumber);

                if (index + 1 != externalJobReferences.Count)
                {
                    stringBuilder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Same layout as the job external references, with each entry written as it is.
        /// </summary>
        private static void AddDeclarationExternalReferences(IList<string> externalReferences, StringBuilder stringBuilder)
        {
            if ( externalReferences == null || !externalReferences.Any() )
            {
                return;
            }

            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("Other Declaration References:");

            for (var index = 0; index < externalReferences.Count; index++)
            {
                stringBuilder.AppendFormat("{0}", externalReferences[index]);

                if (index + 1 != externalReferences.Count)
                {
                    stringBuilder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Chooses between a single attachment for this report and the paired path. Imports and all
        /// other declarations use separate pair tables. The table check ignores case, but the
        /// switch below compares exactly, so an import report name that differs only in case
        /// reaches no case and gets the single attachment.
        /// </summary>
        private IList<ISmtpMessageAttachment> GetEmailAttachments(ICrmEmailReport crmEmailReport, string reportName, Guid documentId, IGbDeclaration gbDeclaration)
        {
            if (gbDeclaration.DeclarationType.IsImport)
            {
                string[] pairableReportTypes =
                {
                    "Import Plain Paper C88",
                    "E2 - Import Entry Acceptance Advice",
                    "CFSP Supplementary Declaration Response"
                };

                Logger.Debug(x => x.Message("About to see if report [{0}] should be paired", reportName));

                if (pairableReportTypes.Contains(reportName, StringComparer.InvariantCultureIgnoreCase))
                {
                    Logger.Debug(x => x.Message("Report [{0}] is pairable", reportName));
                    switch (reportName)
                    {
                        // C88 pairs with the supplementary response on ISD or ISW declarations
                        // whose configuration lists both reports; otherwise it pairs with E2 when
                        // the configuration lists C88 and E2. Because the supplementary check runs
                        // first, a configuration listing all three reports on an ISD declaration
                        // pairs C88 with the supplementary response.
                        case "Import Plain Paper C88":
                            if (ShouldGetAttachemtsAndAccompanyingDocumentsForSupplementatryDeclarations(crmEmailReport, gbDeclaration))
                            {
                                return GetMailAttachmentsIncludingAccompanyingDocuments(documentId, gbDeclaration.Id, reportName, "CFSP Supplementary Declaration Response");
                            }
                            if (ShouldGetAttachemtsAndAccompanyingDocumentsForFrontierDeclarations(crmEmailReport))
                            {
                                return GetMailAttachmentsIncludingAccompanyingDocuments(documentId, gbDeclaration.Id, reportName, "E2 - Import Entry Acceptance Advice");
                            }
                            // No pairing rule matched, so control falls through to the single
                            // attachment below.
                            break;
                        case "E2 - Import Entry Acceptance Advice":
                            if (ShouldGetAttachemtsAndAccompanyingDocumentsForFrontierDeclarations(crmEmailReport))
                            {
                                return GetMailAttachmentsIncludingAccompanyingDocuments(documentId, gbDeclaration.Id, reportName, "Import Plain Paper C88");
                            }
                            break;
                        // Unlike C88, this case does not check the declaration type; listing both
                        // reports is enough.
                        case "CFSP Supplementary Declaration Response":

                            if (CrmEmailReportConfiguredForPairableReportTypes(crmEmailReport, new[] { "Import Plain Paper C88", "CFSP Supplementary Declaration Response" }))
                            {
                                return GetMailAttachmentsIncludingAccompanyingDocuments(documentId, gbDeclaration.Id, reportName, "Import Plain Paper C88");
                            }
                            break;
                    }
                }
            }
            else
            {
                string[] pairableReportTypes =
                {
                    "Export SAD/Security Document C88",
                    "X2 - Export Entry Acceptance Advice"
                };

                if (pairableReportTypes.Contains(reportName, StringComparer.InvariantCultureIgnoreCase))
                {
                    // Both export reports must be listed on the configuration; each report then
                    // names the other one as its partner.
                    if (CrmEmailReportConfiguredForPairableReportTypes(crmEmailReport, pairableReportTypes))
                    {
                        return !reportName.Equals("Export SAD/Security Document C88")
                            ? GetMailAttachmentsIncludingAccompanyingDocuments(documentId, gbDeclaration.Id, reportName, "Export SAD/Security Document C88")
                            : GetMailAttachmentsIncludingAccompanyingDocuments(documentId, gbDeclaration.Id, reportName, "X2 - Export Entry Acceptance Advice");
                    }
                }
            }
            // Default case: one PDF named after the report, for example "Import Plain Paper C88"
            // becomes "Import Plain Paper C88.pdf", with the stored document as its content.
            return new List<ISmtpMessageAttachment>
            {
                Impromptu.ActLike<ISmtpMessageAttachment>(new
                                                            {
                                                                AssociatedFile = Path.ChangeExtension(reportName, ".pdf"),
                                                                FileContentStream = GetAttachmentStream(documentId),
                                                                FileContentType = "application/pdf"
                                                            })
            };
        }

        private bool ShouldGetAttachemtsAndAccompanyingDocumentsForFrontierDeclarations(ICrmEmailReport crmEmailReport)
        {
            return CrmEmailReportConfiguredForPairableReportTypes(crmEmailReport, new[] { "Import Plain Paper C88", "E2 - Import Entry Acceptance Advice" });
        }

        private bool ShouldGetAttachemtsAndAccompanyingDocumentsForSupplementatryDeclarations(ICrmEmailReport crmEmailReport, IGbDeclaration gbDeclaration)
        {
            // The declaration type code is trimmed before the comparison, and a null code matches
            // neither entry.
            var declarationTypesRequiringAccompanyingDocuments = new[] { "ISD", "ISW" };

            return declarationTypesRequiringAccompanyingDocuments.Contains(gbDeclaration.DeclarationType.Code?.Trim())
                   && CrmEmailReportConfiguredForPairableReportTypes(crmEmailReport, new[] { "Import Plain Paper C88", "CFSP Supplementary Declaration Response" });
        }

        /// <summary>
        /// Returns true only when every given name appears among the configuration's associated
        /// report display names, compared exactly; an empty name list returns true.
        /// </summary>
        private bool CrmEmailReportConfiguredForPairableReportTypes(ICrmEmailReport crmEmailReport, string[] pariableReportTypes)
        {
            foreach (var pariableReportType in pariableReportTypes)
            {
                if (crmEmailReport.AssociatedReports.All(x => x.DisplayName != pariableReportType))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Pairs two reports of one declaration across separate calls. The first report to arrive
        /// finds no cache entry under its partner's name, stores itself under its own name and
        /// returns an empty list. The second report finds that entry, attaches both PDFs and
        /// removes the entry. For example, C88 arrives first and stores the key ending in "Import
        /// Plain Paper C88"; the supplementary response then looks up that same key and sends both.
        /// </summary>
        private IList<ISmtpMessageAttachment> GetMailAttachmentsIncludingAccompanyingDocuments(Guid documentId, Guid declarationId, string currentReportName, string accompanyingDocumentName)
        {            
            var attachments = new List<ISmtpMessageAttachment>();

            // The lookup key uses the partner's name; the key written below uses this report's
            // name, which is the key the partner will look up.
            var cacheKey = $"GbDeclaration_{declarationId}_AccompanyingDocument_{accompanyingDocumentName}";

            lock (m_LockObject)
            {
                var cacheResponseValue = CacheServiceClient.Get(cacheKey);

                // The partner has not arrived yet, so no message is built now. The parked entry
                // expires after 30 days, and a partner that arrives later than that starts a new
                // pair instead.
                if (string.IsNullOrEmpty(cacheResponseValue))
                {
                    var emailDocument = new CachedEmailDocument
                    {
                        AttachmentName = currentReportName,
                        DocumentId = documentId
                    };

                    CacheServiceClient.Put($"GbDeclaration_{declarationId}_AccompanyingDocument_{currentReportName}", m_XmlSerialization.SerializeObjectToXml(emailDocument), TimeSpan.FromDays(30));

                    return new List<ISmtpMessageAttachment>();
                }


                var emailAccompanyingDocument = m_XmlSerialization.DeserializeFromXml<CachedEmailDocument>(cacheResponseValue);

                // The partner that arrived earlier is attached first, followed by the current
                // report.
                attachments.Add(Impromptu.ActLike<ISmtpMessageAttachment>(new
                {
                    AssociatedFile = Path.ChangeExtension(emailAccompanyingDocument.AttachmentName, ".pdf"),
                    FileContentStream = GetAttachmentStream(emailAccompanyingDocument.DocumentId),
                    FileContentType = "application/pdf"
                }));


                attachments.Add(Impromptu.ActLike<ISmtpMessageAttachment>(new
                {
                    AssociatedFile = Path.ChangeExtension(currentReportName, ".pdf"),
                    FileContentStream = GetAttachmentStream(documentId),
                    FileContentType = "application/pdf"
                }));


                // Removing the entry means the next occurrence of either report starts a new pair
                // instead of resending the old partner.
                CacheServiceClient.Expire(cacheKey);
            }

            return attachments;
        }

        /// <summary>
        /// Holds what the second report of a pair needs in order to attach the first one; it is
        /// stored in the cache as XML produced by m_XmlSerialization.
        /// </summary>
        public class CachedEmailDocument
        {
            public Guid DocumentId { get; set; }

            public string AttachmentName { get; set; }
        }

        /// <summary>
        /// With no configured subject, a fixed text with the trimmed DUCR is used. Otherwise each
        /// placeholder is replaced by its trimmed value, and a null value deletes the placeholder,
        /// since String.Replace removes matches when the new value is null. For example, "Docs
        /// [DUCR]/[PART]" with DUCR "ABC " and part "1" gives "Docs ABC/1".
        /// </summary>
        private string GetMessageSubject(string subject, IGbDeclaration declaration, IJobHeader jobHeader)
        {
            if (string.IsNullOrEmpty(subject))
            {
                return new StringBuilder().AppendFormat("Copy Documentation For Consignment: {0}", declaration.DeclarationUcr?.Trim()).ToString();
            }

            return subject.Replace("[DUCR]", declaration.DeclarationUcr?.Trim())
                          .Replace("[PART]", declaration.DeclarationUcrPartNumber?.Trim())
                          .Replace("[MUCR]", declaration.MasterUcr?.Trim())
                          .Replace("[JOBREF]", jobHeader?.JobReference?.Trim())
                          .Replace("[TRADERREF]", declaration.TraderReference?.Trim());
        }

        private MemoryStream GetAttachmentStream(Guid documentId)
        {
            Logger.Debug(x => x.Message("Invoking data provider to fetch document stream for DocumentID: [{0}]", documentId));

            // Uses an as cast, so a stream of any type other than MemoryStream yields a null
            // attachment stream.
            return m_DataProvider.GetDocument(documentId) as MemoryStream;
        }

        /// <summary>
        /// Builds the client configuration once and sends each message through its own client,
        /// which is disposed after the send. A failed send is logged and the loop moves on to the
        /// next message; nothing is retried.
        /// </summary>
        private void ProcessEmails(IList<EmailMessageData> emailMessages, ICrmEmailConfiguration emailConfiguration)
        {
            var mailClientConfiguration = ConvertSmtpMailConfiguration(emailConfiguration); 

            foreach (var emailMessage in emailMessages)
            {
                Logger.Debug(x => x.Message("Mail Configuration: server [{0}], port [{1}], user [{2}]", mailClientConfiguration.MailServer, mailClientConfiguration.Port, mailClientConfiguration.UserName));
                Logger.Debug("Sending Email...");
                try
                {

                    // The client is created again for each message from the same configuration, so
                    // no connection is kept between messages.
                    using (var mailClient = m_MailClient.GetClient(mailClientConfiguration))
                    {
                        mailClient.SendMessage(emailMessage.Message, emailMessage.Cc, emailMessage.Bcc, emailMessage.IsHtmlBody);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("An unexpected exception occurred when attempting to sent E-Mail message").Exception(e));
                    // Skips the "Email Sent" log entry for the failed message.
                    continue;
                }

                Logger.Debug("Email Sent...");
            }
        }

        /// <summary>
        /// Basic maps the host, port, credentials, SSL flag and domain. Any other type is mapped as
        /// Azure Active Directory, using the client id, username, secret and tenant. Unsupported
        /// types were already rejected in IsConfigurationValidForSendingEmails.
        /// </summary>
        private ISmtpMailClientConfiguration ConvertSmtpMailConfiguration(ICrmEmailConfiguration emailConfiguration)
        {

            if (emailConfiguration.SmtpConfiguration.Type == SmtpConfigurationType.Basic)
            {
                var smtpMailClientConfiguration = new SmtpMailClientConfiguration
                {
                    MailServer = emailConfiguration.SmtpConfiguration.HostAddress,
                    Port = GetPort(emailConfiguration.SmtpConfiguration.Port),
                    UserName = emailConfiguration.SmtpConfiguration.Username,
                    Password = GetPassword(emailConfiguration.SmtpConfiguration.Password),
                    EnableSsl = emailConfiguration.SmtpConfiguration.UseSsl,
                    Domain = emailConfiguration.SmtpConfiguration.Domain
                };

                return Impromptu.ActLike<ISmtpMailClientConfiguration>(smtpMailClientConfiguration);
            }

            var aadMailClientConfiguration = new SmtpMailClientConfiguration
            {
                ClientId = emailConfiguration.SmtpConfiguration.ApplicationClientIdentity,
                UserName = emailConfiguration.SmtpConfiguration.Username,
                Key = emailConfiguration.SmtpConfiguration.ClientSecretValue,
                TenantId = emailConfiguration.SmtpConfiguration.DirectoryTenantIdentity
            };

            return Impromptu.ActLike<ISmtpMailClientConfiguration>(aadMailClientConfiguration);
        }

        /// <summary>
        /// The stored password is decrypted before use; a null or empty value is returned
        /// unchanged, so configurations without a password skip decryption.
        /// </summary>
        private static string GetPassword(string password)
        {
            return string.IsNullOrEmpty(password) ? password : new DesEncryption().Decrypt(password);
        }

        /// <summary>
        /// A missing or non-numeric port gives -1, and the range is not checked: "587" gives 587,
        /// while "" and "smtp" both give -1.
        /// </summary>
        private int GetPort(string emailConfigurationPort)
        {
            if (string.IsNullOrEmpty(emailConfigurationPort))
            {
                return -1;
            }

            if (int.TryParse(emailConfigurationPort, out var port))
            {
                return port;
            }
            
            return -1;
        }
    }
}
