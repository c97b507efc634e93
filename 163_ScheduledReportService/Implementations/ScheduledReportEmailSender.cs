/*
 * Emails a finished scheduled report file to the report's recipients, using the CRM email
 * configuration fetched from a configuration service. SendReport checks its inputs and that
 * configuration on the caller's thread and picks an SMTP client from the Unity container by
 * configuration type. It then queues the building and sending of the message on a thread pool. The
 * file is attached unless it exceeds the configured size limit, in which case the body tells
 * recipients where the file is. The body is plain text ending with the standard body text, or HTML
 * when an RTF signature is configured; that signature is converted on a dedicated STA thread and
 * cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

using CYRETIX.Common.Email.Smtp;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Smtp;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Controls.Wpf.RtfToHtml;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;

using Microsoft.Practices.Unity;

using ImpromptuInterface;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Properties;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Implementations
{
    public class ScheduledReportEmailSender : IScheduledReportSender
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IMarkupConverter m_MarkupConverter;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Set by every SendReport call and read later by the queued work in ProcessEmail, which
        /// uses it as a factory through GetClient.
        /// </summary>
        private ISmtpMailClient m_MailClient;
        private IEmailConfigurationServiceClient m_EmailConfigurationServiceClient;
        /// <summary>
        /// Cached HTML form of the signature; while null or empty the next HTML message triggers a
        /// conversion, and once set it is returned for every later message whatever RTF is passed
        /// in.
        /// </summary>
        private string m_HtmlSignatureText;

        /// <summary>
        /// Created on first access and reused for the lifetime of this sender.
        /// </summary>
        private IEmailConfigurationServiceClient EmailConfigurationServiceClient =>
            m_EmailConfigurationServiceClient ?? (m_EmailConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IEmailConfigurationServiceClient>());

        public ScheduledReportEmailSender(IThreadPoolWrapper threadPoolWrapper, IServiceClientFactory serviceClientFactory, IMarkupConverter markupConverter, IUnityContainer unityContainer)
        {
            m_ThreadPoolWrapper = threadPoolWrapper;
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
            m_MarkupConverter = markupConverter;
        }

        /// <summary>
        /// Returns silently when either argument is null or the configuration is missing or
        /// invalid. Otherwise it returns before the email is sent, so send failures are logged on
        /// the pool thread and never reach the caller.
        /// </summary>
        public void SendReport(IFileWrapper reportFileWrapper, IScheduledReport report)
        {
            if (report == null)
            {
                Logger.Debug(x => x.Message("No report specified to send"));
                return;
            }

            if (reportFileWrapper == null)
            {
                Logger.Debug(x => x.Message("No report file attached to send"));
                return;
            }

            ICrmEmailConfiguration emailConfiguration = EmailConfigurationServiceClient.GetCrmEmailConfiguration();

            if (emailConfiguration == null || IsConfigurationValidForSendingEmails(emailConfiguration) == false)
            {
                Logger.Info(x => x.Message("No E-Mail configuration exists or the SMTP configuration is not valid. Unable to E-Mail CRM documents"));
                return;
            }

            // Resolved on the calling thread, so an unknown configuration type throws
            // ArgumentOutOfRangeException here to the caller, before any work is queued.
            m_MailClient = GetSmtpMailClientBasedOnSmtpConfigurationType(emailConfiguration.SmtpConfiguration.Type);

            // The work item ignores its state argument; everything it needs is captured by the
            // lambda.
            m_ThreadPoolWrapper.QueueUserWorkItem(x => SendReportAsync(emailConfiguration, reportFileWrapper, report));
        }

        //This sends an E-Mail asynchronously
        private void SendReportAsync(ICrmEmailConfiguration emailConfiguration, IFileWrapper reportFileWrapper, IScheduledReport report)
        {
            // A null result means the attachment could not be read (the file does not exist);
            // nothing is sent and only the error logged in GetAttachmentStream remains.
            var message = BuildEmailMessage(emailConfiguration, reportFileWrapper, report);

            if (message != null)
            {
                ProcessEmail(message, emailConfiguration);
            }
        }

        private void ProcessEmail(EmailMessageData message, ICrmEmailConfiguration emailConfiguration)
        {
            // A fresh client configuration is built from the CRM configuration for every message.
            var mailClientConfiguration = new SmtpConfigurationFunctions().CreateSmtpMailClientConfiguration(emailConfiguration);

            Logger.Debug(x => x.Message("Mail Configuration: {0}", mailClientConfiguration.ToDebugString()));
            Logger.Debug("Sending Email...");

            try
            {
                // The client from GetClient is disposed after this single message; Cc and Bcc are
                // always null as built by BuildEmailMessage.
                using (ISmtpMailClient client = m_MailClient.GetClient(mailClientConfiguration))
                {
                    client.SendMessage(message.Message, message.Cc, message.Bcc, message.IsHtmlBody);
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed, and the following debug line is written in
                // either case.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to sent E-Mail message").Exception(e));
            }

            Logger.Debug("Email Sent...");
        }

        private EmailMessageData BuildEmailMessage(ICrmEmailConfiguration emailConfiguration, IFileWrapper reportFileWrapper, IScheduledReport report)
        {
            ISmtpMessageAttachment attachment = null;
            bool fileIsTooLargeToAttachToEmail = false;
            var filesize = reportFileWrapper.Length;

            // The setting is in megabytes; for example a setting of 10 gives 10 * 1024 * 1024 =
            // 10,485,760 bytes.
            long maximumEmailFileSizeInBytes = Settings.Default.ScheduledReportMaximumFileSizeInMegabytes * 1024 * 1024;

            Logger.Debug(x => x.Message("maximum configured size {0} , file size {1}", maximumEmailFileSizeInBytes, filesize));

            // A file exactly at the limit is still attached; with a 10 MB limit, a file of
            // 10,485,761 bytes is replaced by the location notice in the body.
            if (maximumEmailFileSizeInBytes < filesize)
            {
                //File is too large to attach
                fileIsTooLargeToAttachToEmail = true;
            }
            else
            {
                attachment = GetEmailAttachment(reportFileWrapper);
                if (attachment == null)
                {
                    return null;
                }
            }
            bool bodyContainsHtml;
            // The body and its HTML flag are decided together, since the flag depends on whether a
            // signature exists and governs how the client sends the body.
            string emailMessageBody = GetEmailMessageBody(report, fileIsTooLargeToAttachToEmail, reportFileWrapper.FullName, emailConfiguration, out bodyContainsHtml);

            ISmtpMailMessage message;

            string recipients = FormatRecipients(report.EmailRecipients);

            if (fileIsTooLargeToAttachToEmail)
            {
                // Impromptu.ActLike wraps the anonymous object so it can be used as
                // ISmtpMailMessage; the attachment list is empty because the body carries the file
                // path instead.
                message = Impromptu.ActLike<ISmtpMailMessage>(new
                {
                    From = emailConfiguration.SenderEmailAddress,
                    To = recipients,
                    Subject = report.EmailSubject,
                    Attachments = new List<ISmtpMessageAttachment>(),
                    Body = emailMessageBody
                });
            }
            else
            {
                message = Impromptu.ActLike<ISmtpMailMessage>(new
                {
                    From = emailConfiguration.SenderEmailAddress,
                    To = recipients,
                    Subject = report.EmailSubject,
                    Body = emailMessageBody,
                    Attachments = new List<ISmtpMessageAttachment> { attachment }
                });
            }

            return new EmailMessageData(message, null, null, bodyContainsHtml);
        }

        private string FormatRecipients(string reportEmailRecipients)
        {
            reportEmailRecipients = reportEmailRecipients.Replace(';', ',');

            if (reportEmailRecipients.EndsWith(","))
            {
                reportEmailRecipients = reportEmailRecipients.TrimEnd(',');
            }
            return reportEmailRecipients;
        }

        private ISmtpMessageAttachment GetEmailAttachment(IFileWrapper fileWrapper)
        {
            MemoryStream attachmentStream = GetAttachmentStream(fileWrapper);
            if (attachmentStream == null)
            {
                return null;
            }

            // The attachment is named after the file's name without path and always declared as
            // text/plain regardless of the file's actual type.
            return Impromptu.ActLike<ISmtpMessageAttachment>(new
            {
                Name = fileWrapper.FileName,
                ContentStream = attachmentStream,
                ContentType = "text/plain"
            });
        }

        /// <summary>
        /// Copies the whole file into memory so the attachment stream stays usable after the file
        /// handle is closed by the using block.
        /// </summary>
        private MemoryStream GetAttachmentStream(IFileWrapper fileWrapper)
        {
            if (fileWrapper.Exists == false)
            {
                Logger.Error(x => x.Message("file [{0}] does not exist", fileWrapper.FullName ?? fileWrapper.FileName));
                return null;
            }

            Logger.Debug(x => x.Message("Fetching document stream for file: [{0}]", (fileWrapper.FullName ?? fileWrapper.FileName)));

            var attachmentStream = new MemoryStream();
            using (Stream stream = fileWrapper.OpenRead())
            {
                stream.Position = 0;
                stream.CopyTo(attachmentStream);
            }

            // Rewound so the mail client reads the copied content from the beginning rather than
            // from the end where CopyTo left it.
            attachmentStream.Position = 0;
            return attachmentStream;
        }

        /// <summary>
        /// Builds the body in order: report body, optional oversize notice, then either HTML
        /// signature or standard text.
        /// </summary>
        private string GetEmailMessageBody(IScheduledReport report, bool fileTooLargeForEmailAttachment, string filepath, ICrmEmailConfiguration emailConfiguration, out bool bodyContainsHtml)
        {
            StringBuilder emailMessage = new StringBuilder();
            emailMessage.Append(report.EmailBody);

            if (fileTooLargeForEmailAttachment)
            {
                emailMessage.AppendLine();
                emailMessage.AppendLine($"Attachment exceeds the maximum size allowable by the email server. The file can be found in the following location: {filepath}");
                emailMessage.AppendLine("Note, this location could be on the Sequoia Server.");
            }

            if (!String.IsNullOrEmpty(emailConfiguration.EmailSignatureRichText))
            {
                bodyContainsHtml = true;
                // Runs before the signature is appended, so only the report body and notice lines
                // (written by AppendLine with Environment.NewLine) become br tags and the
                // converted signature is left untouched.
                emailMessage.Replace(Environment.NewLine, "<br/>");
                emailMessage.Append("<br/> <br/>" + GetHtmlFromRtf(emailConfiguration.EmailSignatureRichText));
            }
            else
            {
                bodyContainsHtml = false;
                // Two line breaks separate the report text from the standard body text in the
                // plain-text form.
                emailMessage.AppendLine();
                emailMessage.AppendLine();
                emailMessage.Append(emailConfiguration.StandardEmailBodyText);
            }

            return emailMessage.ToString();
        }

        /// <summary>
        /// Maps the configuration type to a named Unity registration; any value other than the two
        /// handled cases throws.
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
        /// Checks in order that SMTP settings exist and a sender address is set, then defers to
        /// SmtpConfigurationFunctions for the SMTP settings themselves.
        /// </summary>
        private bool IsConfigurationValidForSendingEmails(ICrmEmailConfiguration emailConfiguration)
        {
            if (emailConfiguration?.SmtpConfiguration == null)
            {
                Logger.Info(x => x.Message("CRM Email configuration doesn't contain valid SMTP configuration. CRM documents cannot be E-Mailed until this is resolved."));
                return false;
            }

            if (string.IsNullOrEmpty(emailConfiguration.SenderEmailAddress))
            {
                Logger.Info(x => x.Message("Sender email address not specified."));
                return false;
            }

            return new SmtpConfigurationFunctions().IsSmtpConfigurationValid(emailConfiguration.SmtpConfiguration);
        }

        private string GetHtmlFromRtf(string rtfText)
        {
            if (string.IsNullOrEmpty(m_HtmlSignatureText) == false)
            {
                return m_HtmlSignatureText;
            }

            m_HtmlSignatureText = ConvertRtfToHtml(rtfText);

            return m_HtmlSignatureText;
        }

        private string ConvertRtfToHtml(string rtfText)
        {
            // SetApartmentState has to be called before Start, and Join blocks the pool thread
            // until the conversion finishes, so the result is read only after the new thread has
            // written it.
            Thread thread = new Thread(ConvertRtfInSTAThread);
            var data = new ConvertRtfThreadData { RtfText = rtfText };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start(data);
            thread.Join();
            return data.HtmlText;
        }

        /// <summary>
        /// Runs on the STA thread and writes its result into the same data object the caller reads
        /// after Join.
        /// </summary>
        void ConvertRtfInSTAThread(object rtf)
        {
            var data = rtf as ConvertRtfThreadData;
            data.HtmlText = m_MarkupConverter.ConvertRtfToHtml(data.RtfText);
        }

        /// <summary>
        /// Carries the RTF input into the conversion thread and the HTML output back out, since the
        /// thread start delegate takes one object and returns nothing.
        /// </summary>
        private class ConvertRtfThreadData
        {
            public string RtfText { get; set; }
            public string HtmlText { get; set; }
        }

        /// <summary>
        /// Bundles the built message with its Cc, Bcc and HTML flag so ProcessEmail can pass them
        /// to SendMessage together.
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
