/*
 * Routing entry with a nullable sequence number and a country string.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsRoutingCountryHeliosDto
    {
        public Int32? SequenceNumber { get; set; }
        public String Country { get; set; }
    }
}
