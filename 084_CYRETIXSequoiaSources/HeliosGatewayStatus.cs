/*
 * Coarse gateway health: not running, running unfaulted, unable to run, or faulted.
 */
namespace CYRETIX.Sequoia.Gateways.Helios
{
    public enum HeliosGatewayStatus
    {
        NotRunning,
        NotFaulted,
        CannotRun,
        Faulted
    }
}
