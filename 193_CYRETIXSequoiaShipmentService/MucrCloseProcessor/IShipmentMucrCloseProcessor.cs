/*
 * Contract for a processor controlled only through parameterless Start and Stop calls.
 */
namespace CYRETIX.Sequoia.ShipmentService.MucrCloseProcessor
{
    public interface IShipmentMucrCloseProcessor
    {
        void Start();
        void Stop();
    }
}
