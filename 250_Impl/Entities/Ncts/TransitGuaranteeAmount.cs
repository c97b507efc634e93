/*
 * Holds one guarantee amount with its own validity dates; Amount is non-nullable and defaults to
 * 0, while ValidTo is null when no end date is recorded.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class TransitGuaranteeAmount : ITransitGuaranteeAmount {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public decimal Amount { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
    }
}
