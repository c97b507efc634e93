/*
 * Holds the ICS declaration identifier and local reference number passed when a presenter is set
 * up.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationReports
{
    public class IcsDeclarationPresenterSetupArgs
    {
        public IEntityIdentifier IcsDeclarationIdentifier { get; set; }
        public string LocalReferenceNumber { get; set; }
    }
}
