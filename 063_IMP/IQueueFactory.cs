/*
 * Creates NotifiableQueue instances for any element type.
 */
namespace CYRETIX.Common
{
    public interface IQueueFactory
    {
        NotifiableQueue<T> CreateNotifiableQueue<T>();
    }
}
