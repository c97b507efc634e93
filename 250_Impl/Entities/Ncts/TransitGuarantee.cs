/*
 * Holds a guarantee reference with its validity dates and a list of dated amounts. ValidTo is
 * nullable, so null means no end date is recorded, and Amounts is not initialised, so it starts as
 * null.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class TransitGuarantee : ITransitGuarantee {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string GuaranteeReference { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public IList<ITransitGuaranteeAmount> Amounts { get; set; }
        public bool AddGuaranteeToNctsDeclaration { get; set; }
        public string ProfileDescription { get; set; }
    }
}
