// Written for the build: events that one client module publishes and another handles (customs warehousing -> CDS / UK customs; core -> customs warehousing),
// so they stand here, where every module's controller imports them.
using System;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class DeleteCdsDeclarationEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class DeleteDeclarationByIdEvent : CompositeEvent<Guid>
    {
    }

    public class GetListOfRemovalsEvent : CompositeEvent<Guid>
    {
    }

    // UK customs -> CDS: show the reports dialog of a CDS declaration
    public class ShowDeclarationReportsDialogEvent : CompositeEvent<ShowDeclarationReportDialogEventPayload>
    {
    }

    public class ShowDeclarationReportDialogEventPayload
    {
        public IEntityIdentifier DeclarationEntityIdentifier { get; set; }
        public bool IsImport { get; set; }
        public bool IsFinalSupplementaryDeclaration { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICdsDeclarationStatusLookup DeclarationStatus { get; set; }
        public string LocalReferenceNumber { get; set; }
    }
}
