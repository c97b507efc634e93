/*
 * Holds a movement reference number, an optional acceptance date and a declaration UCR as settable
 * values.
 */
using System;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders
{
    public class FrontierDeclarationDetailsForSupplementary
    {
        public string MovementReferenceNumber { get; set; }
        public DateTime? AcceptanceDate { get; set; }
        public string DeclarationUcr { get; set; }
    }
}
