/*
 * A mutable property bag that groups a declaration's identifier, its import and final
 * supplementary flags, its local reference number and its status lookup, so they travel together
 * as one argument.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    public class PresenterSetupArgs
    {
        public IEntityIdentifier CdsDeclarationIdentifier { get; set; }
        public Boolean IsImport { get; set; }
        public Boolean IsFinalSupplementaryDeclaration { get; set; }
        public String LocalReferenceNumber { get; set; }
        public ICdsDeclarationStatusLookup DeclarationStatus { get; set; }
    }
}
