/*
 * Data-layer record of a CTC arrival. The arrival ToData conversion fills only the trader
 * reference, movement reference number and destination trader.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CtcService.Model
{
    internal class CtcArrivalData : ICtcArrivalData
    {
        #region ICtcArrivalData Members

        public Guid CtcArrivalId { get; set; }

        public string TraderReference { get; set; }

        public string MovementReferenceNumber { get; set; }

        public Guid? DestinationTraderId { get; set; }

        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }

        #endregion
    }
}
