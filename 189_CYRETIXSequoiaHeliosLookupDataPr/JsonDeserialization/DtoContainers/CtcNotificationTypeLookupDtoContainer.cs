/*
 * Receives a deserialized lookup response: an integer status code and the notification type
 * entries, read from the member named NotificationTypes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcNotificationTypeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcNotificationTypeLookupDto> NotificationTypes { get; set; }
    }
}
