/*
 * Seal entry holding a single identifier string, listed per equipment.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsSealHeliosDto
    {
        public string Identifier { get; set; }
    }
}
