/*
 * Holder entry of code and identifier strings plus an int Order defaulting to 0.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    public class CdsAuthorisationHolderHeliosDto
    {
        public string Code { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }
}
