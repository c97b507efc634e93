/*
 * Declares a nullable acceptance time only; the notification's Acceptance slot uses it.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityResponse328 : ISequoiaEntity, IUniqueIdentifier
    {
       Nullable<DateTime> AcceptanceDateAndTime { get; set; }
    }
}
