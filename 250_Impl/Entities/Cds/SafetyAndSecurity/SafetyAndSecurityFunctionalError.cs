/*
 * Records one functional error as plain strings: a code, a description, a pointer, a reason and an
 * original value. Lists of these sit on the 305 and 316 responses.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityFunctionalError : ISafetyAndSecurityFunctionalError {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string ErrorDescription { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorPointer { get; set; }
        public string ErrorReason { get; set; }
        public string OriginalValue { get; set; }
    }
}
