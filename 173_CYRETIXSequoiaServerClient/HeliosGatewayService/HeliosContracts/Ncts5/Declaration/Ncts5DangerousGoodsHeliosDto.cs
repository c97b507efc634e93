/*
 * One dangerous-goods entry: an optional sequence number and its UNNumber string.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5DangerousGoodsHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string UNNumber { get; set; }
    }
}
