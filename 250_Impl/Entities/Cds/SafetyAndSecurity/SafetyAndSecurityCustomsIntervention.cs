/*
 * Stores one customs intervention as a settable data object, pairing an intervention code with its
 * text under an item number and a parent entity.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds.SafetyAndSecurity;

    public class SafetyAndSecurityCustomsIntervention : ISafetyAndSecurityCustomsIntervention
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public int ItemNumber { get; set; }

        public string CustomsInterventionCode { get; set; }

        public string CustomsInterventionText { get; set; }
    }
}
