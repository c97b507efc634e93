/*
 * Defines how to choose a Helios reply handler from a message action.
 */
namespace CYRETIX.Sequoia.Mpe.Ncts.Factories
{
    public interface IHeliosRequestResponseFactory
    {
        IHeliosRequestResponseHandler GetResponseHandler(string messageAction);
    }
}
