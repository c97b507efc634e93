/*
 * Creates, deletes and lists private System.Messaging queues addressed by path; a queue can be
 * created as transactional.
 */
using System.Collections.Generic;
using System.Messaging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
    public interface IMessageQueueController
    {
        void CreateMessageQueue(string path, bool isTransactional);
        void Delete(string path);
        IList<string> GetPrivateQueuesNamesByMachine(string serverName);
    }
}
