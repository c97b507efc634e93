/*
 * Empty base shared by success handlers; it adds no state or behaviour.
 */
namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers
{
    public class RequestSuccessHandlerBase
    {
    }
}
