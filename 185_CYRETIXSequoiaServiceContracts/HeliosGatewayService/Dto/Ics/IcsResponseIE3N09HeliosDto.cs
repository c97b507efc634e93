/*
 * Carries the notification and scheduled control times from an IE3N09 response, and each is null
 * when absent.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsResponseIE3N09HeliosDto
    {
        public DateTime? NotificationDateAndTime { get; set; }
        public DateTime? ScheduledControlDateAndTime { get; set; }
    }
}
