/*
 * Holds the unloading-remarks data for one movement as a plain property bag. It carries header
 * values such as references, customs office, trader, unloading outcome and latest status, plus
 * lists of routing countries, equipment, means, documents and house consignments. It has no logic
 * of its own: the constructor only creates most child lists empty, so callers can add to them
 * without a null check.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.UnloadingRemarks
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    public class CtcUnloadingRemarks : ICtcUnloadingRemarks
    {
        #region ICtcUnloadingRemarks Members

        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string DeclarantEori { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string TraderReference { get; set; }
        public string OtherThingsToReport { get; set; }
        public string DestinationCustomsOffice { get; set; }
        public string TraderAtDestination { get; set; }
        public string TraderAtDestinationName { get; set; }
        public Guid? TraderAtDestinationId { get; set; }
        /// <summary>
        /// Conform, UnloadingCompleted and SealsInGoodState are nullable, so null (no answer given)
        /// stays distinct from false.
        /// </summary>
        public bool? Conform { get; set; }
        public bool? UnloadingCompleted { get; set; }
        public DateTime? UnloadingDate { get; set; }
        public bool? SealsInGoodState { get; set; }
        public string UnloadingRemark { get; set; }
        public decimal? GrossMass { get; set; }
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// The constructor does not create this list, so it is null on a new instance until a
        /// caller assigns one.
        /// </summary>
        public List<ICtcMessageSummary> MessagesSummary { get; set; }

        /// <summary>
        /// The three LatestStatus values are set independently of each other, and each stays null
        /// until it is assigned.
        /// </summary>
        public string LatestStatusDescription { get; set; }
        public int? LatestStatusCode { get; set; }
        public DateTime? LatestStatusTimeUtc { get; set; }

        public List<ICtcRoutingCountry> RoutingCountries { get; set; }

        public List<ICtcTransportEquipment> TransportEquipment { get; set; }
        public List<ICtcTransportMeans> DepartureMeans { get; set; }

        public List<ICtcUnloadingRemarksSupportingDocument> SupportingDocuments { get; set; }
        public List<ICtcDocument> TransportDocuments { get; set; }
        public List<ICtcDocument> AdditionalReference { get; set; }

        public List<ICtcUnloadingRemarksHouseConsignment> HouseConsignments { get; set; }

        /// <summary>
        /// The audit dates use non-nullable DateTime, so an instance that was never stamped reports
        /// DateTime.MinValue.
        /// </summary>
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Starts seven list properties as empty lists, so Add and enumeration work on a fresh
        /// instance. Assigning one of these properties replaces its list rather than merging into
        /// it.
        /// </summary>
        public CtcUnloadingRemarks()
        {
            RoutingCountries = new List<ICtcRoutingCountry>();
            TransportEquipment = new List<ICtcTransportEquipment>();
            DepartureMeans = new List<ICtcTransportMeans>();
            SupportingDocuments = new List<ICtcUnloadingRemarksSupportingDocument>();
            TransportDocuments = new List<ICtcDocument>();
            AdditionalReference = new List<ICtcDocument>();
            HouseConsignments = new List<ICtcUnloadingRemarksHouseConsignment>();
        }

        #endregion
    }
}
