/*
 * Holds one unloading-remarks record. It has the same shape as ICtcArrivalData: movement and
 * trader references, an optional destination trader id and the nullable modification audit pair.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcUnloadingRemarksData
    {
        Guid CtcUnloadingRemarksId { get; set; }
        string MovementReferenceNumber { get; set; }
        string TraderReference { get; set; }
        Guid? DestinationTraderId { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
    }
}
