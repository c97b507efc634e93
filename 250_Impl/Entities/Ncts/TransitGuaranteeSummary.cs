/*
 * Carries a guarantee's reference, profile description and validity dates without the amounts
 * list, as a subset of the fields on TransitGuarantee.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class TransitGuaranteeSummary : ITransitGuaranteeSummary {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string GuaranteeReference { get; set; }
        public string ProfileDescription { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
    }
}
