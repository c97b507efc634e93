/*
 * Declares a processor contract with just two operations, Start and Stop.
 */
namespace CYRETIX.Sequoia.ConsolidationService.MucrCloseProcessor
{   
    public interface IConsolidationMucrCloseProcessor
    {
        void Start();
        void Stop();
    }

}
