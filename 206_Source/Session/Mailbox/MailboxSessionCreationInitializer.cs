/*
 * Gives each new WCF instance context its own MailboxSessionExtension, so every session gets a
 * separate mailbox. Adding it to Extensions makes WCF call its Attach, and the message argument
 * goes unused.
 */
namespace CYRETIX.Sequoia.Service.Common.Session.Mailbox
{
    public class MailboxSessionCreationInitializer : ISessionCreationInitializer
    {
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory()
            .GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public void Initialize(System.ServiceModel.InstanceContext instanceContext,
            System.ServiceModel.Channels.Message message)
        {
            Logger.Debug("Initializing a new MailboxSessionExtension");
            instanceContext.Extensions.Add(new MailboxSessionExtension());
            Logger.Debug("MailboxSessionExtension initialized");
        }
    }
}
