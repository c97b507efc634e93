/*
 * Declares a single parameterless, void licence update call.
 */
namespace CYRETIX.Sequoia.Server.Client.LicenceUpdateService
{
    public interface ILicenceUpdateServiceClient : IServiceClient
    {
        void UpdateLicence();
    }
}
