/*
 * Describes one error entry inside an error response, with a code, a pointer, a description and a
 * list of messages.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityErrorResponseError : ISafetyAndSecurityErrorResponseError {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string ErrorCode { get; set; }
        /// <summary>
        /// Unlike the parent response's list, this one is not created here, so it stays null until
        /// assigned.
        /// </summary>
        public List<string> Errors { get; set; }
        public string ErrorPointer { get; set; }
        public string ErrorDescription { get; set; }
    }
}
