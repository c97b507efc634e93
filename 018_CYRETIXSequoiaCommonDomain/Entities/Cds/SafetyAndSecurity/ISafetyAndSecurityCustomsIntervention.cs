/*
 * Declares one customs intervention as an Int32 ItemNumber with an intervention code and text;
 * ISafetyAndSecurityResponse351 lists these.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityCustomsIntervention : ISequoiaEntity, IUniqueIdentifier
    {
        Int32 ItemNumber { get; set; }
        string CustomsInterventionCode { get; set; }
        string CustomsInterventionText { get; set; }
    }
}
