/*
 * Holds one document reference attached to a safety and security record: an id, a link to its
 * owning entity, a type and a reference string.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityDocument : ISafetyAndSecurityDocument {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string Type { get; set; }
        public string Reference { get; set; }
    }
}
