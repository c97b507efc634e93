/*
 * Carries only the completion time from an IE3N03 response, which is null when absent.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsResponseIE3N03HeliosDto
    {
        public DateTime? CompletionDateAndTime { get; set; }
    }
}
