/*
 * The representative's identification number, a nullable integer status code and contact details.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5RepresentativeHeliosDto
    {
        public string IdentificationNumber { get; set; }
        public int? Status { get; set; }
        public Ncts5ContactPersonHeliosDto ContactDetails { get; set; }
    }
}
