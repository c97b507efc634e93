/*
 * Picks a success handler for a Helios request by message action string.
 */
namespace CYRETIX.Sequoia.Mpe.Ics.Contracts
{
    public interface IHeliosRequestSuccessFactory
    {
        IHeliosRequestSuccessHandler GetResponseHandler(string messageAction);
    }
}
