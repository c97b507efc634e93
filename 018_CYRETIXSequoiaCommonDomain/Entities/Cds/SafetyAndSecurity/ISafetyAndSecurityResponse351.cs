/*
 * Declares a nullable notification time and a list of customs interventions; the notification's
 * DoNotLoad slot uses it.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityResponse351 : ISequoiaEntity, IUniqueIdentifier
    {
        Nullable<DateTime> NotificationDateAndTime { get; set; }

        List<ISafetyAndSecurityCustomsIntervention> CustomsInterventions { get; set; }
    }
}
