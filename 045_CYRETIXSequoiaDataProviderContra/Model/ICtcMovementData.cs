/*
 * Holds one movement: its trader reference, optional customer, consignor and consignee account
 * ids, a fallback flag and the name of the associated fallback profile.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcMovementData
    {
        Guid CtcMovementId { get; set; }
        string TraderReference { get; set; }

        Guid? CustomerAccountId { get; set; }

        Guid? ConsignorAccountId { get; set; }

        Guid? ConsigneeAccountId { get; set; }

        bool IsFallbackProcedure { get; set; }

        string AssociatedFallbackProfileName { get; set; }
    }
}
