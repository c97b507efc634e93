/*
 * Contract for three extra metric values: an API-used flag and two strings.
 */
namespace CYRETIX.Sequoia.VolumetricsLoggingDataProvider
{
    public interface IVolumetricsLoggingAdditionalMetrics
    {
        bool GetApiUsed();
        string GetEventProcessorProcesses();
        string GetCnsBadgeConfiguration();
    }
}
