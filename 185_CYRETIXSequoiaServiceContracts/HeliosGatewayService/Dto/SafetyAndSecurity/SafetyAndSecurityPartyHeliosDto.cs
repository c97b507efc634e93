/*
 * A party in a safety and security declaration: identification number, name, street, city,
 * postcode, country and short code.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityPartyHeliosDto
	{
		public string IdentificationNumber { get; set; }
		public string Name { get; set; }
		public string Street { get; set; }
		public string City { get; set; }
		public string PostCode { get; set; }
		public string Country { get; set; }
		public string ShortCode { get; set; }
	}
}
