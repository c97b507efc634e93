/*
 * Declares one house consignment within unloading remarks. It holds a nullable sequence number,
 * gross mass and reference, its own transport means and document lists, and the goods items
 * beneath it.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks
{
    public interface ICtcUnloadingRemarksHouseConsignment : ISequoiaEntity
    {
        int? SequenceNumber { get; set; }
        decimal? GrossMass { get; set; }
        string UniqueConsignmentReference { get; set; }
        
        List<ICtcTransportMeans> DepartureTransportMeans { get; set; }
        List<ICtcUnloadingRemarksSupportingDocument> SupportingDocuments { get; set; }
        List<ICtcDocument> TransportDocuments { get; set; }
        List<ICtcDocument> AdditionalReference { get; set; }
        List<ICtcUnloadingRemarksHouseConsignmentItem> Items { get; set; }
    }
}
