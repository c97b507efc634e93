/*
 * Data-layer record of a CTC movement: its trader reference, the customer, consignor and consignee
 * account ids, the fallback procedure flag and the fallback profile name.
 */
using System;
using CYRETIX.Sequoia.CtcService;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CtcService.Model
{
    internal class CtcMovementData : ICtcMovementData
    {
        #region ICtcMovementData Members

        public Guid CtcMovementId { get; set; }

        public string TraderReference { get; set; }

        public Guid? CustomerAccountId { get; set; }

        public Guid? ConsignorAccountId { get; set; }

        public Guid? ConsigneeAccountId { get; set; }

        public bool IsFallbackProcedure { get; set; }

        public string AssociatedFallbackProfileName { get; set; }

        #endregion
    }
}
