/*
 * Holds the 304 response, which carries only an optional acceptance date and time besides the
 * usual id and parent link.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityResponse304 : ISafetyAndSecurityResponse304 {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public DateTime? AcceptanceDateAndTime { get; set; }
    }
}
