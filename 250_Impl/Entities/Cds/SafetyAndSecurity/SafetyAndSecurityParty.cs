/*
 * Stores a party on a safety and security record: an identification number, a name, a postal
 * address split into parts, and a short code.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityParty : ISafetyAndSecurityParty {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// Nullable, so a party need not be linked to an account; when set, it holds that account's
        /// id.
        /// </summary>
        public Guid? AssociatedAccountId { get; set; }
        public string IdentificationNumber { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
        public string ShortCode { get; set; }
    }
}
