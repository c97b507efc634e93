/*
 * Movement summary behind ICtcMovementInformationData, pairing the movement id with its trader and
 * local reference numbers and the fallback procedure flag.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    public class CtcMovementInformationData : ICtcMovementInformationData
    {
        public Guid CtcMovementId { get; set; }
        public string TraderReferenceNumber { get; set; }
        public bool IsFallbackProcedure { get; set; }
        public string LocalReferenceNumber { get; set; }
    }
}
