/*
 * Wraps an IcsDeclarationNotificationHeliosDto. The class name differs from the file name,
 * GetHeliosCtcIcsNotificationResult.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    using Service.Contracts.HeliosGatewayService.Dto.Ics;

    public class GetHeliosIcsDeclarationNotificationResult
    {
        public IcsDeclarationNotificationHeliosDto ImportControlSystemNotification { get; set; }
    }
}
