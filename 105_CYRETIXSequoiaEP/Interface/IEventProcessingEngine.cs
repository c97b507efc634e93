/*
 * Defines the engine lifecycle, which consists only of starting and stopping.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface
{
    public interface IEventProcessingEngine
    {
        void Start();
        void Stop();
    }
}
