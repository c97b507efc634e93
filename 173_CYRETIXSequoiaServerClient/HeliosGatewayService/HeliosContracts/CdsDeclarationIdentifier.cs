/*
 * Groups the local and movement reference numbers, a group identifier, consignee and consignor
 * parties, and a nested offline export identifier. The nested identifier and both parties stay
 * null unless assigned.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CdsDeclarationIdentifier
    {
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string GroupIdentifier { get; set; }
        public CtcBuilderParty Consignee { get; set; }
        public CtcBuilderParty Consignor { get; set; }
        public CdsOfflineExportDeclarationIdentifier CdsOfflineExportDeclaration { get; set; }
    }
}
