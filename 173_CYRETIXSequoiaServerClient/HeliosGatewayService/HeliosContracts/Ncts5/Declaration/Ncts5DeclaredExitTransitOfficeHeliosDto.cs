/*
 * One declared exit transit office: an optional sequence number and its reference number.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5DeclaredExitTransitOfficeHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
    }
}
