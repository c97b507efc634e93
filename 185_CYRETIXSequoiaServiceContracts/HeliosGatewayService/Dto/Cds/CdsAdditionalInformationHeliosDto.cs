/*
 * Entry with code, description and an int Order that is 0 unless set.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    public class CdsAdditionalInformationHeliosDto
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
    }
}
