/*
 * Holds MSMQ path fragments for private queues and a default local queue path.
 */
namespace CYRETIX.Sequoia.Server.Client.MsmqService
{
    internal class MsmqConstants
    {
        internal const string PrivateQueueStem = "\\Private$\\";
        internal const string DefaultQueueName = ".\\private$\\SequoiaReportingQueue";
        internal const string CurrentMachneStem = ".\\Private$\\";
    }
}
