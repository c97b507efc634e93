/*
 * Wraps a single NCTS5 response DTO under a Message property.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class HeliosMessageResponseWrapper
    {
        public Ncts5ResponseHeliosDto Message { get; set; }
    }
}
