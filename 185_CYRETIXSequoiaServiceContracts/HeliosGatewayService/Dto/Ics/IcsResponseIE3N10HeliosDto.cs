/*
 * Carries only the registration time from an IE3N10 response, which is null when absent.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsResponseIE3N10HeliosDto
    {
        public DateTime? RegistrationDateAndTime { get; set; }
    }
}
