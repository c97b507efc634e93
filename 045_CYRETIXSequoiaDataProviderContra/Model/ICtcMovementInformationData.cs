/*
 * Reduced movement summary: the id, the trader reference number and the fallback flag that
 * ICtcMovementData also carries.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcMovementInformationData
    {
        Guid CtcMovementId { get; set; }
        string TraderReferenceNumber { get; set; }
        bool IsFallbackProcedure { get; set; }
    }
}
