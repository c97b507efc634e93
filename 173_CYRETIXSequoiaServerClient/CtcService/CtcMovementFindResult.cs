/*
 * A flat summary row for one CTC movement, as returned by a movement search. It gathers
 * references, status, guarantee, parties, transport, customs offices and audit fields into plain
 * properties. Value fields whose data may be absent are nullable, while the creation and
 * modification timestamps are always set.
 */
namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    public class CtcMovementFindResult
    {
        public string Type { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string TraderReference { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Null when the status carries no timestamp.
        /// </summary>
        public DateTime? StatusDateTime { get; set; }
        public string GuaranteeReferenceNumber { get; set; }
        /// <summary>
        /// Read together with GuaranteeCurrency; null when no guarantee amount is known.
        /// </summary>
        public decimal? GuaranteeAmount { get; set; }
        public string GuaranteeCurrency { get; set; }
        public string Procedure { get; set; }
        public string CustomerName { get; set; }
        public string ConsignorName { get; set; }
        public string ConsigneeName { get; set; }
        public string TransportCountry { get; set; }
        public string TransportIdentity { get; set; }
        public DateTime? TransportDateTime { get; set; }
        public decimal? TotalGrossMass { get; set; }
        /// <summary>
        /// Non-nullable, unlike the transit and write-off times, which stay null until those events
        /// occur.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? IntoTransitDateTime { get; set; }
        public DateTime? WriteOffDateTime { get; set; }
        public String DepartureCustomsOffice { get; set; }
        public String DestinationCustomsOffice { get; set; }
        /// <summary>
        /// External references keep their domain interface type rather than being flattened into
        /// strings.
        /// </summary>
        public IList<ICtcMovementExternalReference> ExternalReferences { get; set; }
    }
}
