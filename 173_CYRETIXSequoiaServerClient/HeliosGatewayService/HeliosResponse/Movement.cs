/*
 * Full movement record: references, three trader parties, loading and unloading places, transport,
 * status, related summaries and audit names. Beyond CtcDeclarationTemplate's fields, it adds a
 * fallback flag, a finalised time and external references.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class Movement
    {
        public string LocalReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public string MovementReferenceNumber { get; set; }

        public CtcMovementParty Consignor { get; set; }

        public CtcMovementParty Consignee { get; set; }

        public CtcMovementParty Customer { get; set; }

        public Place PlaceOfLoading { get; set; }

        public Place PlaceOfUnloading { get; set; }

        public string TransportType { get; set; }

        public string TransportId { get; set; }

        public string TransportCountry { get; set; }

        /// <summary>
        /// These are independent flags, and the code does not enforce that exactly one of arrival
        /// or departure is true.
        /// </summary>
        public bool IsArrival { get; set; }

        public bool IsDeparture { get; set; }

        public DateTime? TransportDate { get; set; }

        public string StatusText { get; set; }

        public DateTime? StatusTimeUtc { get; set; }

        /// <summary>
        /// Nullable here, so an absent status code stays null instead of defaulting to zero.
        /// </summary>
        public int? StatusCode { get; set; }

        public MovementRelatedSummaries Related { get; set; }

        public string CreatedBy { get; set; }

        public string ModifiedBy { get; set; }

        public bool IsFallbackProcedure { get; set; }

        public DateTime? FinalisedDateTimeUtc { get; set; }

        /// <summary>
        /// Not initialised, so it is null when the JSON omits it, unlike the lists in
        /// MovementRelatedSummaries.
        /// </summary>
        public IList<MovementExternalReference> ExternalReferences { get; set; }
    }
}
