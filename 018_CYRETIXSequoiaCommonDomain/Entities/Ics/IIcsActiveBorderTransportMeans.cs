/*
 * Holds the active border transport of a declaration: its identification, type, nationality and
 * mode, optional departure and arrival times in UTC, and a list of routing countries.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using System.Collections.Generic;
    using Events;

    public interface IIcsActiveBorderTransportMeans : ISequoiaEntity
    {
        string IdentificationNumber { get; set; }

        /// <summary>
        /// Nullable numeric code, so an unset value stays null rather than zero.
        /// </summary>
        int? TypeOfIdentification { get; set; }

        string TypeOfMeansOfTransport { get; set; }

        string Nationality { get; set; }

        int? ModeOfTransport { get; set; }

        DateTime? ActualDateAndTimeOfDepartureUtc { get; set; }

        DateTime? EstimatedDateAndTimeOfDepartureUtc { get; set; }

        DateTime? EstimatedDateAndTimeOfArrivalUtc { get; set; }

        List<IIcsRoutingCountry> RoutingCountries { get; set; }
    }
}
