/*
 * Carries only the registration time from an IE3R01 response, which is null when absent.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsResponseIE3R01HeliosDto
    {
        public DateTime? RegistrationDateAndTime { get; set; }
    }
}
