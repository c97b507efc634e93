/*
 * Unloading remarks record behind ICtcUnloadingRemarksData; it has the same fields as
 * CtcArrivalData under its own id and mirrors CtcUnloadingRemarksPoco without mapping attributes.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    internal class CtcUnloadingRemarksData : ICtcUnloadingRemarksData
    {
        public Guid CtcUnloadingRemarksId { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public Guid? DestinationTraderId { get; set; }

        public Guid? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
