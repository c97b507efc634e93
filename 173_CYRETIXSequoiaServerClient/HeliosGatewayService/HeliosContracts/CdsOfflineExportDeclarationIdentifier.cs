/*
 * Holds a unique consignment reference, a movement reference number and a gross mass. The gross
 * mass is nullable and stays null when not set.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CdsOfflineExportDeclarationIdentifier
    {
        public string UniqueConsignmentReference { get; set; }
        public string MovementReferenceNumber { get; set; }
        public decimal? GrossMass { get; set; }
    }
}
