/*
 * Holds the 328 response, which has the same shape as the 304 one: only an optional acceptance
 * date and time.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityResponse328 : ISafetyAndSecurityResponse328 {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public DateTime? AcceptanceDateAndTime { get; set; }
    }
}
