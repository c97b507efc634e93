/*
 * Describes passive border transport means by identification number and type, means-of-transport
 * type and nationality, with none of the dates or mode that active means carry.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsPassiveBorderTransportMeansHeliosDto
    {
        public string IdentificationNumber { get; set; }
        public int? TypeOfIdentification { get; set; }
        public string TypeOfMeansOfTransport { get; set; }
        public string Nationality { get; set; }
    }
}
