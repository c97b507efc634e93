/*
 * Holds the local and movement reference numbers with a status string, as plain auto-properties
 * implementing INctsDeclarationStatus. The status is free text, not an enum.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts
{
    public class NctsDeclarationStatus : INctsDeclarationStatus
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationStatus { get; set; }
    }
}
