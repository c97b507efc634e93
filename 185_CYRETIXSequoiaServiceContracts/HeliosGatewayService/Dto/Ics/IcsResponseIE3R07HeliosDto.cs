/*
 * Carries only a nullable completion timestamp, null when the value is absent.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsResponseIE3R07HeliosDto
    {
        public DateTime? CompletionDateAndTime { get; set; }

    }
}
