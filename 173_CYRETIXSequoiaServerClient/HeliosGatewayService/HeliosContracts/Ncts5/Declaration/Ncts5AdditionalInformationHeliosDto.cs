/*
 * Holds one additional-information entry: an optional sequence number plus a code and free text.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5AdditionalInformationHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
    }
}
