/*
 * Holds one guarantee on a declaration: a type lookup, references and an access code, with no
 * validation.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsDeclarationGuarantee : INctsDeclarationGuarantee {
        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public INctsGuaranteeTypeLookup GuaranteeType { get; set; }
        public string ReferenceNumber { get; set; }
        public string OtherReference { get; set; }
        public string AccessCode { get; set; }
        /// <summary>
        /// Nullable bool, so an unknown value is null and distinct from false;
        /// ValidityLimitationNonEc is left null until assigned.
        /// </summary>
        public bool? IsNotValidForEc { get; set; }
        public IList<ICountryLookup> ValidityLimitationNonEc { get; set; }
    }
}
