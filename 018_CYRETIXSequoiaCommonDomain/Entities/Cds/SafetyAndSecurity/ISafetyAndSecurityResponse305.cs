/*
 * Declares a response with a nullable rejection time, a reason and a list of functional errors;
 * the notification's AmendmentRejection slot uses it.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityResponse305 : ISequoiaEntity, IUniqueIdentifier
    {
        Nullable<DateTime> RejectionDateAndTime { get; set; }
        string RejectionReason { get; set; }
        List<ISafetyAndSecurityFunctionalError> FunctionalErrors { get; set; }
    }
}
