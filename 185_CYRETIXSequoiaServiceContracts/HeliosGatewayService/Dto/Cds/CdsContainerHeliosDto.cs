/*
 * Container number string plus an int Order, 0 when unset.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    public class CdsContainerHeliosDto
    {
        public string Number { get; set; }
        public int Order { get; set; }
    }
}
