/*
 * Declares a response holding only a nullable acceptance time; the notification's
 * AmendmentAcceptance slot uses it.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityResponse304 : ISequoiaEntity, IUniqueIdentifier
    {
        Nullable<DateTime> AcceptanceDateAndTime { get; set; }
    }
}
