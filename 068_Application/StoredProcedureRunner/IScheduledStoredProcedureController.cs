/*
 * Contract for a scheduled stored procedure job that can be started and stopped.
 */
namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner
{
    public interface IScheduledStoredProcedureController
    {
        void Start();
        void Stop();
    }
}
