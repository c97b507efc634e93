/*
 * Creates a new notifiable queue of the requested element type on each call.
 */
namespace CYRETIX.Common
{
    public class QueueFactory : IQueueFactory
    {
        public NotifiableQueue<T> CreateNotifiableQueue<T>()
        {
            return new NotifiableQueue<T>();
        }
    }
}
