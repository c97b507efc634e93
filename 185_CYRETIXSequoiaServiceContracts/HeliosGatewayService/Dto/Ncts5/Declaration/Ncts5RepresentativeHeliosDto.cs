/*
 * Describes a representative by identification number, status code, name, short code and contact
 * details, where a null status means none was supplied.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5RepresentativeHeliosDto
    {
        public string IdentificationNumber { get; set; }
        public int? Status { get; set; }
        public Ncts5ContactPersonHeliosDto ContactDetails { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
    }
}
