/*
 * Single code string with an int Order; neither is validated here.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    public class CdsCommodityAdditionalCodeHeliosDto
    {
        public string Code { get; set; }
        public int Order { get; set; }
    }
}
