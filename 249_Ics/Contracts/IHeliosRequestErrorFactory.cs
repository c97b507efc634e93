/*
 * Picks an error handler for a Helios request by message action string.
 */
namespace CYRETIX.Sequoia.Mpe.Ics.Contracts
{
    public interface IHeliosRequestErrorFactory
    {
        IHeliosRequestErrorHandler GetResponseHandler(string messageAction);
    }
}
