/*
 * Wraps static System.Messaging calls behind IMessageQueueController to create, delete and list
 * queues on a machine, logging each step at debug level.
 */
using System.Collections.Generic;
using System.Linq;
using System.Messaging;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
	public class WrappedMessageQueueController : IMessageQueueController
	{
		#region Fields

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion Fields

		#region Methods

		public void CreateMessageQueue(string path, bool isTransactional)
		{
			Logger.Debug(_ => _.Message("Creating queue: [{0}], Transactional: [{1}]", path, isTransactional));
			var queue = MessageQueue.Create(path, isTransactional);
			Logger.Debug(_ => _.Message("Setting permissions on: [{0}]", path));
			// Grants the Everyone group full control on each queue created here; if this throws,
			// the queue already made by Create stays without these rights.
			queue.SetPermissions("Everyone", MessageQueueAccessRights.FullControl, AccessControlEntryType.Allow);
			Logger.Debug(_ => _.Message("Queue: [{0}] has been created and permissions set", path));
		}

		public void Delete(string path)
		{
			Logger.Debug(_ => _.Message("Deleting queue: [{0}]", path));
			MessageQueue.Delete(path);
			Logger.Debug(_ => _.Message("Deleted queue: [{0}]", path));
		}

		public IList<string> GetPrivateQueuesNamesByMachine(string serverName)
		{
			// Only the QueueName of each private queue is kept, not the MessageQueue objects.
			return MessageQueue.GetPrivateQueuesByMachine(serverName)
							   .Select(x => x.QueueName)
							   .ToList();
		}

		#endregion Methods
	}
}
