/*
 * Pairs an account lookup with a declaration trader identity string, as a plain data holder with
 * no behaviour beyond its auto-properties.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsDefaultPrinciple : INctsDefaultPrinciple {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IAccountLookup Account { get; set; }
        public string NctsDeclarationTraderIdentity { get; set; }
    }
}
