/*
 * Ties an optional sequence number to a DeclarationGoodsItemNumber within transport equipment.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5GoodsReferenceHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public int? DeclarationGoodsItemNumber { get; set; }
    }
}
