/*
 * Sends an email built from an output payload over SMTP, using either the writer's own XML
 * settings or a named configuration fetched from an email configuration service. Configure stores
 * the deserialized settings, and WriteOutput returns without sending until that has happened.
 * WriteOutput asks the first capable SMTP behaviour for a message. It then chooses a mail client
 * resolved by name from the Unity container: "basicSmtpWriter" for inline or Basic settings, and
 * "azureSmtpWriter" for any other configuration type. Send failures are logged with the message
 * details and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Encryption;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.Smtp;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Smtp;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;

namespace CYRETIX.Sequoia.EP.StandardOutputWriters.Smtp
{
    using CYRETIX.Common.Email.Smtp;
    using CYRETIX.Sequoia.Common.Domain.Entities.Email;
    using CYRETIX.Sequoia.Common.Domain.Enum;

    using Microsoft.Practices.Unity;

    /// <summary>
    ///     Smtp Writer.
    /// </summary>
    public class SmtpWriter : IOutputWriter
    {
        #region  Constants and Fields

        /// <summary>
        /// Created empty by the constructor and filled by the caller; WriteOutput considers only
        /// the entries that implement ISmtpWriterBehaviour.
        /// </summary>
        public IList<IOutputWriterBehaviour> Behaviours { get; private set; }

        /// <summary>
        /// Reports false because WriteOutput sends the email before it returns.
        /// </summary>
        public bool IsAsync { get { return false; } }

        public string Identifier { get { return "writer:\\\\smtpWriter"; } }

        /// <summary>
        /// One logger is shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The unity container.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        ///     Smtp Writer Configuration.
        /// </summary>
        private SmtpWriterCfg m_Configuration;

        // Service client used to obtain named SMTP configurations
        private readonly IEmailConfigurationServiceClient m_EmailServiceConfiguration;
        /// <summary>
        /// Used only by GetPassword, to decrypt passwords that come from the configuration service.
        /// </summary>
        private readonly DesEncryption m_DesEncryption;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="SmtpWriter" /> class.
        /// </summary>
        public SmtpWriter(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            Behaviours = new List<IOutputWriterBehaviour>();
            // The service client is fetched once here and reused for every named configuration
            // lookup.
            m_EmailServiceConfiguration = serviceClientFactory.GetServiceClient<IEmailConfigurationServiceClient>();
            m_DesEncryption = new DesEncryption();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Configuration for SmtpWriter
        /// </summary>
        /// <param name="writerConfiguration"></param>
        public void Configure(string writerConfiguration)
        {
            // Each call replaces any earlier configuration entirely.
            m_Configuration =
                CYRETIX.Common.Utilities.DeserializeFromXml<SmtpWriterCfg>(writerConfiguration);

            bool x;
            // x is only a throwaway target, because TryParse is used here just as a validity test.
            // EnableSsl is rewritten only when no ConfigurationName is given and the value is not
            // a valid boolean. For example, "yes" or an empty value becomes "false", while "True"
            // is kept.
            if (!string.IsNullOrEmpty(m_Configuration.ConfigurationName) || bool.TryParse(m_Configuration.EnableSsl, out x))
                return;

            // Default the EnableSSL setting to false
            m_Configuration.EnableSsl = "false";
        }

        public void WriteOutput(object outputPayload)
        {
            Logger.Debug("Checking for SmtpWriter Behaviour");
            // Picks the first behaviour, in list order, whose CanGenerateEmailOutput is true. Any
            // later capable behaviours are ignored.
            ISmtpWriterBehaviour emailBehaviour =
                Behaviours.OfType<ISmtpWriterBehaviour>().ToList().FirstOrDefault(x => x.CanGenerateEmailOutput);

            if (emailBehaviour == null)
            {
                Logger.Debug("SmtpWriter Behaviour not available");
                return;
            }

            Logger.Debug("Generating Smtp Mail Message");
            // Output Email
            var emailMessage = emailBehaviour.GenerateEmailOutput(outputPayload) as ISmtpMailMessage;

            if (emailMessage == null)
            {
                Logger.Debug("Behaviour unable to generate smtp mail message");
                return;
            }

            // SmtpWriterCfg is not configured properly
            if (m_Configuration == null)
            {
                Logger.Debug("Smtp Writer (SmtpWriterCfg) is not configured");
                return;
            }

            // With no configuration name, the inline host, port and credentials from the XML
            // settings are used with the basic client.
            if ((string.IsNullOrEmpty(m_Configuration.ConfigurationName)))
            {
                SendEmailUsingConfigurationData(emailMessage);
                Logger.Debug(x => x.Message("Output Email Sent..."));
                return;
            }

            Logger.Debug(
                x =>
                x.Message("Invoking  Email Service Configuration Service client to GetSmtpConfiguration with configuration name: {0}", m_Configuration.ConfigurationName));
            // The service is queried on every WriteOutput call, and the result is not cached.
            ISmtpConfiguration smtpConfiguration = m_EmailServiceConfiguration.GetSmtpConfiguration(m_Configuration.ConfigurationName);

            // A null reply does not stop sending; it falls back to the inline settings in
            // m_Configuration.
            if (smtpConfiguration == null)
            {
                Logger.Debug(
                    x => x.Message("No SMTP Configuration data returned from servivce. Going to attempt to send email via basic SMTP"));
                SendEmailUsingConfigurationData(emailMessage);
                return;
            }


            SendEmailUsingDataObtainedViaEmailConfigurationService(smtpConfiguration, emailMessage);
            Logger.Debug(x => x.Message("Output Email Sent..."));

        }

        private void SendEmailUsingDataObtainedViaEmailConfigurationService(ISmtpConfiguration smtpConfiguration, ISmtpMailMessage emailMessage)
        {
            // Only the Basic type takes this branch, and every other type value is sent through
            // the Azure client.
            if (smtpConfiguration.Type == SmtpConfigurationType.Basic)
            {
                Logger.Debug(x => x.Message("Mailing to: {0}", smtpConfiguration.ToDebugString()));

                Logger.Debug("Sending Output Email... via Basic Authenication mail client");

                Logger.Debug(x => x.Message("About to resolve ISmtpMailClient with name: basicSmtpWriter"));

                // The named registration must exist in the container. It is resolved again for
                // each email.
                var mailClient = m_UnityContainer.Resolve<ISmtpMailClient>("basicSmtpWriter");

                // The using block disposes the client right after this single message is sent.
                using (var client = mailClient.GetClient(MapBasicConfiguration(smtpConfiguration)))
                {
                    SendEmailViaBasicAuthentication(client, emailMessage);
                }
            }
            else
            {
                Logger.Debug(x => x.Message("Mailing to: {0}", smtpConfiguration.ToDebugString()));

                Logger.Debug("Sending Output Email... via Azure Authenication mail client");

                Logger.Debug(x => x.Message("About to resolve ISmtpMailClient with name: azureSmtpWriter"));

                var mailClient = m_UnityContainer.Resolve<ISmtpMailClient>("azureSmtpWriter");

                using (var client = mailClient.GetClient(MapAzureConfiguration(smtpConfiguration)))
                {
                    SendEmailViaAzureAuthentication(client, emailMessage);
                }
            }
        }

        /// <summary>
        /// Null or empty passwords are returned unchanged, without decryption. Any other value is
        /// passed through the DES decryption.
        /// </summary>
        private string GetPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
                return password;
            return m_DesEncryption.Decrypt(password);
        }

        private void SendEmailUsingConfigurationData(ISmtpMailMessage emailMessage)
        {
            Logger.Debug(x => x.Message("No Configuration name specified in Configuration. Falling back to basic SMTP Writer"));

            Logger.Debug(x => x.Message("About to resolve ISmtpMailClient with name: basicSmtpWriter"));

            var mailClient = m_UnityContainer.Resolve<ISmtpMailClient>("basicSmtpWriter");
            Logger.Debug(x => x.Message("Mailing to: {0}", m_Configuration.ToDebugString()));

            Logger.Debug("Sending Output Email... via Basic Authenication mail client");
            using (var client = mailClient.GetClient(MapBasicConfigurationFromSmtpWtiterCfg()))
            {
                SendEmailViaBasicAuthentication(client, emailMessage);
            }
        }

        /// <summary>
        /// Builds the basic client settings from the XML configuration. An empty EnableSsl maps to
        /// false, and the password is passed on exactly as stored.
        /// </summary>
        private ISmtpMailClientConfiguration MapBasicConfigurationFromSmtpWtiterCfg()
        {
            return new SmtpMailClientConfiguration
            {
                MailServer = m_Configuration.HostAddress,
                Port = m_Configuration.Port,
                UserName = m_Configuration.UserName,
                Password = m_Configuration.Password,
                Domain = m_Configuration.Domain,
                EnableSsl = !string.IsNullOrEmpty(m_Configuration.EnableSsl) ? bool.Parse(m_Configuration.EnableSsl) : false
            };
        }

        /// <summary>
        /// Logs the recipient, subject and body together with the exception, then rethrows it. The
        /// throw keeps the original stack, and the caller never reaches the "Output Email Sent"
        /// log.
        /// </summary>
        private static void SendEmailViaAzureAuthentication(ISmtpMailClient smtpMailClient, ISmtpMailMessage emailMessage)
        {
            try
            {
                smtpMailClient.SendMessage(emailMessage);
            }
            catch (Exception e)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An exception occured when attempting to send the following email: Recipient(s): " +
                        string.Format(
                            "[{0}] MessageSubject: [{1}] MessageBody: [{2}]", emailMessage.Recipient, emailMessage.Subject, emailMessage.MessageBody)).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Behaves the same as the Azure variant; the only difference is which client its caller
        /// resolved.
        /// </summary>
        private static void SendEmailViaBasicAuthentication(ISmtpMailClient smtpMailClient, ISmtpMailMessage emailMessage)
        {
            try
            {
                smtpMailClient.SendMessage(emailMessage);
            }
            catch (Exception e)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An exception occured when attempting to send the following email: Recipient(s): " +
                        string.Format(
                            "[{0}] MessageSubject: [{1}] MessageBody: [{2}]", emailMessage.Recipient, emailMessage.Subject, emailMessage.MessageBody)).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Sets only the client id, tenant id, secret key and user name. Server, port, SSL and
        /// password are left at their defaults for the Azure client.
        /// </summary>
        private ISmtpMailClientConfiguration MapAzureConfiguration(ISmtpConfiguration smtpConfiguration)
        {
            return new SmtpMailClientConfiguration
            {
                ClientId = smtpConfiguration.ApplicationClientIdentity,
                TenantId = smtpConfiguration.DirectoryTenantIdentity,
                Key = smtpConfiguration.ClientSecretValue,
                UserName = smtpConfiguration.Username
            };
        }

        /// <summary>
        /// The port text is converted with int.Parse, so a non-numeric port such as "25a" throws
        /// before any client is created. The password goes through GetPassword.
        /// </summary>
        private ISmtpMailClientConfiguration MapBasicConfiguration(ISmtpConfiguration smtpConfiguration)
        {
            return new SmtpMailClientConfiguration
            {
                EnableSsl = smtpConfiguration.UseSsl,
                Password = GetPassword(smtpConfiguration.Password),
                MailServer = smtpConfiguration.HostAddress,
                Port = int.Parse(smtpConfiguration.Port),
                UserName = smtpConfiguration.Username,
                Domain = smtpConfiguration.Domain
            };
        }

        #endregion
    }
}
