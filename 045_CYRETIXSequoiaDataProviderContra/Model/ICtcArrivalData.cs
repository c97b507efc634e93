/*
 * Holds one arrival record: trader and movement references, an optional destination trader id, and
 * the nullable modification audit pair.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcArrivalData
    {
        Guid CtcArrivalId { get; set; }
        string TraderReference { get; set; }
        string MovementReferenceNumber { get; set; }
        Guid? DestinationTraderId { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
    }
}
