/*
 * Describes the active transport means crossing the border for an ICS declaration: its identity,
 * nationality, transport mode, departure and arrival times, and the countries on its route.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;
    using System.Collections.Generic;

    public class IcsActiveBorderTransportMeans : IIcsActiveBorderTransportMeans
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string IdentificationNumber { get; set; }
        public int? TypeOfIdentification { get; set; }
        public string TypeOfMeansOfTransport { get; set; }
        public string Nationality { get; set; }
        public int? ModeOfTransport { get; set; }
        /// <summary>
        /// The Utc suffix marks these values as UTC, but the type does not enforce DateTimeKind.
        /// Null means no time was given.
        /// </summary>
        public DateTime? ActualDateAndTimeOfDepartureUtc { get; set; }
        public DateTime? EstimatedDateAndTimeOfDepartureUtc { get; set; }
        public DateTime? EstimatedDateAndTimeOfArrivalUtc { get; set; }
        /// <summary>
        /// Starts as an empty list so routing countries can be added at once; the setter still
        /// accepts null.
        /// </summary>
        public List<IIcsRoutingCountry> RoutingCountries { get; set; } = new List<IIcsRoutingCountry>();
    }
}
