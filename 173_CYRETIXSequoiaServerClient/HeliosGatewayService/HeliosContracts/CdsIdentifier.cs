/*
 * Pairs a local reference number with a movement reference number, both strings.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CdsIdentifier
    {
        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }
    }
}
