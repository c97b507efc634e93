/*
 * Holds the 305 response: an optional rejection time, a rejection reason and a list of functional
 * errors.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityResponse305 : ISafetyAndSecurityResponse305 {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public DateTime? RejectionDateAndTime { get; set; }
        public string RejectionReason { get; set; }
        /// <summary>
        /// Not created here, so the list is null until set, unlike the Errors list on the error
        /// response.
        /// </summary>
        public List<ISafetyAndSecurityFunctionalError> FunctionalErrors { get; set; }
    }
}
