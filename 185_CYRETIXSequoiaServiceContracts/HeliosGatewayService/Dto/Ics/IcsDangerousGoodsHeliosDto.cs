/*
 * Holds one UnNumber for each dangerous goods entry on a house consignment item.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsDangerousGoodsHeliosDto
    {
        public string UnNumber { get; set; }
    }
}
