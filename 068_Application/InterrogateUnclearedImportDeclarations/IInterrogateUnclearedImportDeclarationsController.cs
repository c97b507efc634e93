/*
 * Contract for a background job that can be started and stopped.
 */
namespace CYRETIX.Sequoia.LongRunningProcessHostingService.InterrogateUnclearedImportDeclarations
{
    public interface IInterrogateUnclearedImportDeclarationsController
    {
        void Start();
        void Stop();
    }
}
