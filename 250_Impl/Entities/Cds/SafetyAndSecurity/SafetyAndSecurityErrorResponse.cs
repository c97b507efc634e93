/*
 * Groups error entries under one error response. Errors starts as an empty list, so entries can be
 * added at once unless the setter replaces it with null.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityErrorResponse : ISafetyAndSecurityErrorResponse {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public List<ISafetyAndSecurityErrorResponseError> Errors { get; set; }    = new List<ISafetyAndSecurityErrorResponseError>();
    }
}
