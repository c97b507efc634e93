/*
 * Holds a code with its free text, and is listed on house consignments and their items.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsAdditionalInformationHeliosDto
    {
        public string Code { get; set; }
        public string Text { get; set; }
    }
}
