/*
 * Forms the root of an Ncts5 arrival: declarant Eori, movement reference, arrival time, simplified
 * and incident flags, authorisations, destination office and trader, goods location, incidents,
 * message summaries, latest status and audit stamps.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival
{
    public class Ncts5ArrivalHeliosDto
    {
        public string DeclarantEori { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime? ArrivalDateTimeUtc { get; set; }
        /// <summary>
        /// The flags are nullable so that not stated stays apart from false.
        /// </summary>
        public bool? IsSimplified { get; set; }
        public bool? IsIncident { get; set; }
        public List<Ncts5ArrivalAuthorisationHeliosDto> Authorisations { get; set; }
        public string DestinationCustomsOffice { get; set; }
        public string DestinationTraderIdentifier { get; set; }
        public string TraderAtDestinationShortCode { get; set; }
        public string DestinationTraderName { get; set; }
        public string DestinationLanguage { get; set; }
        public Ncts5GoodsLocationHeliosDto GoodsLocation { get; set; }
        public List<Ncts5ArrivalIncidentHeliosDto> Incidents { get; set; }
        public List<Ncts5MessageSummaryHeliosDto> MessagesSummary { get; set; }
        /// <summary>
        /// The latest status description, code and time are separate fields, and nothing here keeps
        /// them in step with MessagesSummary.
        /// </summary>
        public string LatestStatusDescription { get; set; }
        public int? LatestStatusCode { get; set; }
        public DateTime? LatestStatusTimeUtc { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable and read as DateTime.MinValue when unset,
        /// unlike the nullable arrival time.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
