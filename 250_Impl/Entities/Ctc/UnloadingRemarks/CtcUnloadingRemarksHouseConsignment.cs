/*
 * Represents one house consignment within unloading remarks: a sequence number, gross mass,
 * consignment reference, its own transport means and documents, and the goods items it contains.
 * It carries data only, and the constructor creates every list empty so callers can add children
 * straight away.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.UnloadingRemarks
{
    public class CtcUnloadingRemarksHouseConsignment : ICtcUnloadingRemarksHouseConsignment
    {
        #region ICtcUnloadingRemarksHouseConsignment Members

        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Nullable, so an unset sequence number or mass reads as null rather than zero.
        /// </summary>
        public int? SequenceNumber { get; set; }
        public decimal? GrossMass { get; set; }
        public string UniqueConsignmentReference { get; set; }

        public List<ICtcTransportMeans> DepartureTransportMeans { get; set; }
        public List<ICtcUnloadingRemarksSupportingDocument> SupportingDocuments { get; set; }
        public List<ICtcDocument> TransportDocuments { get; set; }
        public List<ICtcDocument> AdditionalReference { get; set; }

        public List<ICtcUnloadingRemarksHouseConsignmentItem> Items { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Assigning any list property later replaces the empty list created here.
        /// </summary>
        public CtcUnloadingRemarksHouseConsignment()
        {
            DepartureTransportMeans = new List<ICtcTransportMeans>();
            SupportingDocuments = new List<ICtcUnloadingRemarksSupportingDocument>();
            TransportDocuments = new List<ICtcDocument>();
            AdditionalReference = new List<ICtcDocument>();
            Items = new List<ICtcUnloadingRemarksHouseConsignmentItem>();
        }

        #endregion
    }
}
