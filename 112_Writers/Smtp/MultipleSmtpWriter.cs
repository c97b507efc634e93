/*
 * Sends email messages produced by an attached behaviour over SMTP, taking connection settings
 * either from a named settings set fetched from the email configuration service or from the
 * writer's own XML configuration. Configure must run first; without it WriteOutput returns without
 * sending. WriteOutput chooses the settings source once per call. It then resolves a named mail
 * client from the Unity container for each message, builds that client's configuration, and sends
 * inside a using block so each client is disposed after one message. A failed send is logged and
 * rethrown, which stops the remaining messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Email.Smtp;
using CYRETIX.Common.Encryption;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.Smtp;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Smtp;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.EP.StandardOutputWriters.Smtp
{
    public class MultipleSmtpWriter : IOutputWriter
    {
        /// <summary>
        /// One logger shared by all instances, keyed to the declaring type.
        /// </summary>
        static private readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set only by Configure; while it is null, WriteOutput stops before sending.
        /// </summary>
        private SmtpWriterCfg m_Configuration;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IEmailConfigurationServiceClient m_EmailServiceConfiguration;
        private readonly DesEncryption m_DesEncryption;
        /// <summary>
        /// Populated from outside; WriteOutput reads only the entries that implement
        /// ISmtpWriterBehaviour.
        /// </summary>
        public IList<IOutputWriterBehaviour> Behaviours { get; private set; }

        public bool IsAsync
        {
            // Sending happens on the caller's thread inside WriteOutput.
            get { return false; }
        }

        public string Identifier
        {
            get { return "writer:\\\\smtpWriter\\multiple"; }
        }

        public MultipleSmtpWriter(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            Behaviours = new List<IOutputWriterBehaviour>();
            // The configuration service client is obtained once here and reused on every
            // WriteOutput call.
            m_EmailServiceConfiguration = serviceClientFactory.GetServiceClient<IEmailConfigurationServiceClient>();
            m_DesEncryption = new DesEncryption();
        }

        #region Implementation of IOutputWriter

        public void Configure(string writerConfiguration)
        {
            m_Configuration = writerConfiguration.DeserializeFromXml<SmtpWriterCfg>();

            // When no configuration name is set, the local settings are the ones used for sending,
            // and MapBasicConfigurationFromSmtpWtiterCfg calls bool.Parse on EnableSsl. Defaulting
            // an unparsable value such as "yes" or an empty string to "false" keeps that parse
            // from throwing.
            if (string.IsNullOrEmpty(m_Configuration.ConfigurationName) && !Boolean.TryParse(m_Configuration.EnableSsl, out _))
            {
                m_Configuration.EnableSsl = "false";
            }
        }

        public void WriteOutput(object outputPayload)
        {
            Logger.Debug("Checking for MultipleSmtpWriter Behaviour");
            var RequiresEmailServiceConfiguration = false;

            // Only the first behaviour, in list order, that reports it can generate email is used;
            // any later candidates are ignored.
            var smtpWriterBehaviour = Behaviours.OfType<ISmtpWriterBehaviour>().ToList().FirstOrDefault(x => x.CanGenerateEmailOutput);
            if (smtpWriterBehaviour == null)
            {
                Logger.Debug("MultipleSmtpWriter Behaviour not available");
                return;
            }
            Logger.Debug("Generating Smtp Mail Messages");
            // The as-cast yields null when the behaviour returns anything other than an IList of
            // ISmtpMailMessage, and that case takes the same early return as an empty list.
            var smtpMessages = smtpWriterBehaviour.GenerateEmailOutput(outputPayload) as IList<ISmtpMailMessage>;
            if (smtpMessages == null || !smtpMessages.Any())
            {
                Logger.Debug("Behaviour unable to generate smtp mail messages");
                return;
            }


            // Messages are generated before this check, so the behaviour still runs even when the
            // writer was never configured.
            if (m_Configuration == null)
            {
                Logger.Debug("Smtp Writer (SmtpWriterCfg) is not configured");
                return;
            }

            // Despite its name, a true flag selects the local SmtpWriterCfg settings and false
            // selects the service-provided settings. An empty configuration name sets it here.
            if (String.IsNullOrEmpty(m_Configuration.ConfigurationName))
            {
                RequiresEmailServiceConfiguration = true;
                Logger.Debug(x => x.Message(" Going to attempt to send emails via basic SMTP"));
            }

            Logger.Debug(x => x.Message("Invoking  Email Service Configuration Service client to GetSmtpConfiguration with configuration name: {0}", m_Configuration.ConfigurationName));
            // The service is queried even when the name is empty. A null result also selects the
            // local settings, so a set name only takes effect when the service returns data for
            // it.
            var smtpConfiguration = m_EmailServiceConfiguration.GetSmtpConfiguration(m_Configuration.ConfigurationName);
            if (smtpConfiguration == null)
            {
                Logger.Debug(x => x.Message("No SMTP Configuration data returned from servivce. Going to attempt to send emails via basic SMTP"));
                RequiresEmailServiceConfiguration = true;
            }

            foreach (var mailMessage in smtpMessages)
            {
                // Null entries in the generated list are skipped rather than failing the batch.
                if (mailMessage == null) continue;

                if (!RequiresEmailServiceConfiguration)
                {
                    SendEmailUsingDataObtainedViaEmailConfigurationService(smtpConfiguration, mailMessage);
                    Logger.Debug(x=>x.Message("Output Email Sent..."));
                    continue;
                }

                Logger.Debug(x => x.Message("Mailing to: {0}", m_Configuration.ToDebugString()));

                Logger.Debug("Sending Output Email...");
                SendEmailUsingConfigurationData(mailMessage);
                Logger.Debug("Output Email Sent...");
            }
        }

        /// <summary>
        /// Always uses the "basicSmtpWriter" client. The password is passed exactly as stored in
        /// SmtpWriterCfg, without going through GetPassword.
        /// </summary>
        private void SendEmailUsingConfigurationData(ISmtpMailMessage emailMessage)
        {
            Logger.Debug(x => x.Message("No Configuration name specified in Configuration. Falling back to basic SMTP Writer"));
           Logger.Debug(x => x.Message("About to resolve ISmtpMailClient with name: basicSmtpWriter"));

            var smtpClient = m_UnityContainer.Resolve<ISmtpMailClient>("basicSmtpWriter");

            Logger.Debug(x => x.Message("Mailing to: {0}", m_Configuration.ToDebugString()));
            
            Logger.Debug("Sending Output Email... via Basic Authenication mail client");

            using (var emailClient = smtpClient.GetClient(MapBasicConfigurationFromSmtpWtiterCfg()))
            {
                
                SendEmailViaBasicAuthentication(emailClient, emailMessage);
            }
        }

        private void SendEmailUsingDataObtainedViaEmailConfigurationService(ISmtpConfiguration smtpConfiguration, ISmtpMailMessage emailMessage)
        
        {
            // Only the Basic type takes this branch. Every other SmtpConfigurationType value falls
            // through to the "azureSmtpWriter" client below.
            if (smtpConfiguration.Type == SmtpConfigurationType.Basic)
            {
                Logger.Debug(x => x.Message("Mailing to: {0}", smtpConfiguration.ToDebugString()));
                Logger.Debug("Sending Output Email... via Basic Authenication mail client");
                Logger.Debug(x => x.Message("About to resolve ISmtpMailClient with name: basicSmtpWriter"));

                var smtpClient = m_UnityContainer.Resolve<ISmtpMailClient>("basicSmtpWriter");

                using (var emailClient = smtpClient.GetClient(MapBasicConfiguration(smtpConfiguration)))
                {
                    SendEmailViaBasicAuthentication(emailClient, emailMessage);
                }
                return;
            }
            
            Logger.Debug(x => x.Message("Mailing to: {0}", smtpConfiguration.ToDebugString()));
            Logger.Debug("Sending Output Email... via Azure Authenication mail client");
            
            Logger.Debug(x => x.Message("About to resolve ISmtpMailClient with name: azureSmtpWriter"));

            var smtpMailClient = m_UnityContainer.Resolve<ISmtpMailClient>("azureSmtpWriter");

            using (var emailClient = smtpMailClient.GetClient(MapAzureConfiguration(smtpConfiguration)))
            {
                SendEmailViaAzureAuthentication(emailClient, emailMessage);
            } 
        }

        /// <summary>
        /// Null or empty values are returned unchanged because there is nothing to decrypt. Any
        /// other value is DES-decrypted, so the service must supply it in encrypted form.
        /// </summary>
        private string GetPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return password;
            }
            return m_DesEncryption.Decrypt(password);
        }

        /// <summary>
        /// Copies host, port, credentials and domain from the writer's own configuration.
        /// bool.Parse throws if EnableSsl is not "true" or "false", ignoring case; Configure
        /// defaults it only when ConfigurationName is empty.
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
                EnableSsl = bool.Parse(m_Configuration.EnableSsl)
            };
        }

        /// <summary>
        /// Logs the recipient, subject and full message body with the exception, then rethrows with
        /// the original stack. This ends the foreach in WriteOutput, so later messages in the same
        /// batch are not sent.
        /// </summary>
        private static void SendEmailViaAzureAuthentication(ISmtpMailClient smtpMailClient, ISmtpMailMessage emailMessage)
        {
            try
            {
                smtpMailClient.SendMessage(emailMessage);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An exception occured when attempting to send the following email: Recipient(s): " + string.Format("[{0}] MessageSubject: [{1}] MessageBody: [{2}]", emailMessage.Recipient, emailMessage.Subject, emailMessage.MessageBody)).Exception(e));

                throw;
            }
        }

        /// <summary>
        /// Same log-and-rethrow handling as the Azure variant, used by both basic-client paths.
        /// </summary>
        private static void SendEmailViaBasicAuthentication(ISmtpMailClient smtpMailClient, ISmtpMailMessage emailMessage)
        {
            try
            {
                smtpMailClient.SendMessage(emailMessage);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An exception occured when attempting to send the following email: Recipient(s): " + string.Format("[{0}] MessageSubject: [{1}] MessageBody: [{2}]", emailMessage.Recipient, emailMessage.Subject, emailMessage.MessageBody)).Exception(e));

                throw;
            }
        }

        /// <summary>
        /// Sets only the identity fields: client id, tenant id, secret and username. Server, port,
        /// password and SSL are left at their defaults on the client configuration.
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
        /// Int32.Parse turns the service's string port into a number, so "587" becomes 587. A
        /// non-numeric or empty port throws before any client is created.
        /// </summary>
        private ISmtpMailClientConfiguration MapBasicConfiguration(ISmtpConfiguration smtpConfiguration)
        {
            return new SmtpMailClientConfiguration
            {
                EnableSsl = smtpConfiguration.UseSsl,
                Password = GetPassword(smtpConfiguration.Password),
                MailServer = smtpConfiguration.HostAddress,
                Port = Int32.Parse(smtpConfiguration.Port),
                UserName = smtpConfiguration.Username,
                Domain = smtpConfiguration.Domain
            };
        }

        #endregion
    }
}
