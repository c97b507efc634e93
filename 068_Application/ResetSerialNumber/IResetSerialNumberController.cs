/*
 * Contract for a serial number reset job that can be started and stopped.
 */
namespace CYRETIX.Sequoia.LongRunningProcessHostingService.ResetSerialNumber
{
    public interface IResetSerialNumberController
    {
        void Start();
        void Stop();
    }
}
