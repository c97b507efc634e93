/*
 * Holds the 351 response: an optional notification time and a list of customs interventions, which
 * starts null because no constructor creates it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityResponse351 : ISafetyAndSecurityResponse351 {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public DateTime? NotificationDateAndTime { get; set; }
        public List<ISafetyAndSecurityCustomsIntervention> CustomsInterventions { get; set; }
    }
}
