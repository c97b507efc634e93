/*
 * Supplies the mailbox session pieces: the factory returns a new MailboxSessionCreationInitializer
 * for any contract description, and an empty MailboxSessionConfiguration that carries nothing from
 * the credentials.
 */
namespace CYRETIX.Sequoia.Service.Common.Session.Mailbox
{
	using System.ServiceModel.Description;
	using CYRETIX.Common.Logging;

	public class MailboxSessionConfiguration : ISessionConfiguration
	{
	}

	public class MailboxSessionCreationFactory : ISessionCreationFactory
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
		   System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public ISessionCreationInitializer GetSessionCreationInitializer(ContractDescription contractDescription)
		{
			Logger.Debug("Creating a new CallbackSessionCreationInitializer");
			return new MailboxSessionCreationInitializer();
		}

		/// <summary>
		/// userName and password are not read; every call yields a fresh, empty configuration.
		/// </summary>
		public ISessionConfiguration GetSessionConfiguration(string userName, string password)
		{
			return new MailboxSessionConfiguration();
		}
	}
}
