/*
 * Pairs a sequence number with a goods item number from the declaration.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival
{
    public class Ncts5GoodsReferenceHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public int? DeclarationGoodsItemNumber { get; set; }
    }
}
