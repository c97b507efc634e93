/*
 * Describes the active border transport means on an ICS declaration: its identification and type,
 * nationality, mode, departure and arrival times, and routing countries.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsActiveBorderTransportMeansHeliosDto
    {
        public string IdentificationNumber { get; set; }
        public int? TypeOfIdentification { get; set; }
        public string TypeOfMeansOfTransport { get; set; }
        public string Nationality { get; set; }
        public int? ModeOfTransport { get; set; }
        /// <summary>
        /// The Utc suffix is only a name, because a DateTime? property does not check Kind, so
        /// callers must convert values to UTC before setting them.
        /// </summary>
        public DateTime? ActualDateAndTimeOfDepartureUtc { get; set; }
        public DateTime? EstimatedDateAndTimeOfDepartureUtc { get; set; }
        public DateTime? EstimatedDateAndTimeOfArrivalUtc { get; set; }
        public List<IcsRoutingCountryHeliosDto> RoutingCountries { get; set; }
    }
}
