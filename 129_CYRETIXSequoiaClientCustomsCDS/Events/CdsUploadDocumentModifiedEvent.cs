using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    /// <summary>
    /// Indicate that a document attachment has been modified.
    /// </summary>
    public class CdsUploadDocumentModifiedEvent : CompositeEvent<IEntityIdentifier> { }
}
