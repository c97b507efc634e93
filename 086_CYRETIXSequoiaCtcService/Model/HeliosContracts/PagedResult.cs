/*
 * One movement row in a paged search response: references, arrival and departure flags, status,
 * guarantee details, party names, transport details, audit fields and customs offices.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.CtcService.Model.HeliosContracts
{
    internal class PagedResult
    {
        #region --- Members ---
        public string LocalReferenceNumber { get; set; }
        public string TraderReference { get; set; }
        public bool IsArrival { get; set; }
        public bool IsDeparture { get; set; }
        public string MovementReferenceNumber { get; set; }
        public int StatusCoode { get; set; }
        public string StatusCodeDescription { get; set; }

        public DateTime? StatusDateTimeUtc { get; set; }

        public string GuaranteeReference { get; set; }

        /// <summary>
        /// Nullable, so a row may leave the simplified flag unknown. IsArrival and IsDeparture are
        /// plain booleans that default to false.
        /// </summary>
        public bool? IsSimplified { get; set; }

        /// <summary>
        /// The amount is nullable, and its currency is a separate string.
        /// </summary>
        public decimal? GuaranteeAmount { get; set; }

        public string GuaranteeCurrency { get; set; }

        public string CustomerName { get; set; } 

        public string ConsignorName { get; set; }

        public string ConsigneeName { get; set; }

        public string TransportCountry { get; set; }

        public string TransportIdentity { get; set; }

        public DateTime? TransportDateUtc { get; set; }

        public decimal? TotalGrossMass { get; set; }

        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable, unlike the other dates in this row.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime? IntoTransitDateTime { get; set; }

        public DateTime? WriteOffDateTime { get; set; }

        public string DepartureCustomsOffice { get; set; }

        public string DestinationCustomsOffice { get; set; }

        /// <summary>
        /// A list of ExternalReference code and reference pairs. It may be null when none are
        /// supplied.
        /// </summary>
        public List<ExternalReference> ExternalReferences { get; set; }
        #endregion
    }
}
