/*
 * Holds a single Helios ICS declaration notification DTO in a settable property.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Mpe.Ics
{
    public class HeliosUnreadIcsMessageObject
    {
        public IcsDeclarationNotificationHeliosDto Notification { get; set; }
    }
}
