/*
 * Carries one authorisation entry with an optional sequence number, its authorisation type and
 * reference number.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5AuthorisationHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string AuthorisationType { get; set; }
        public string ReferenceNumber { get; set; }
    }
}
