/*
 * Holds one arrival record as a property bag with no logic: reference numbers, arrival time and
 * flags, destination office and trader, goods location, authorisation and incident lists, message
 * summaries, latest status and audit stamps. Nullable value types let a field report "not
 * supplied" as null, and nothing here validates or derives any value.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Arrival
{
    public class CtcArrival: ICtcArrival
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public string DeclarantEori { get; set; }
        public string TraderReference { get; set; }
        public string MovementReferenceNumber { get; set; }

        public DateTime? ArrivalDateTimeUtc { get; set; }
        public bool? IsSimplified { get; set; }
        public bool? IsIncident { get; set; }

        /// <summary>
        /// Both child lists start empty, so a new instance can be filled or enumerated without a
        /// null check; a setter can still replace them with null.
        /// </summary>
        public List<ICtcArrivalAuthorisation> Authorisations { get; set; } = new List<ICtcArrivalAuthorisation>();
        public List<ICtcArrivalIncident> Incidents { get; set; } = new List<ICtcArrivalIncident>();

        public string DestinationCustomsOffice { get; set; }

        public string DestinationTraderIdentifier { get; set; }
        public string DestinationTraderShortCode { get; set; }
        public Guid? DestinationTraderId { get; set; }
        public string DestinationTraderName { get; set; }

        public string DestinationLanguage { get; set; }

        public ICtcGoodsLocation GoodsLocation { get; set; }

        /// <summary>
        /// Unlike the other lists this one has no initializer, so it is null until assigned and
        /// readers must check before enumerating.
        /// </summary>
        public List<ICtcMessageSummary> MessagesSummary { get; set; }

        public string LatestStatusDescription { get; set; }
        public int? LatestStatusCode { get; set; }
        /// <summary>
        /// As a plain int this defaults to 0 and cannot express absence, whereas LatestStatusCode
        /// above is nullable.
        /// </summary>
        public int LastStatusCode { get; set; }
        public DateTime? LatestStatusTimeUtc { get; set; }

        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
