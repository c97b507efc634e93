/*
 * Declares a composite event whose payload is a ReportEventWrapper, which pairs an entity with a
 * ReportAction value.
 */
namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    using Common.Domain.Entities;

    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// CollectionNoteReportEvent class
    /// </summary>
    public class CollectionNoteReportEvent : CompositeEvent<ReportEventWrapper>
    {
    }

    /// <summary>
    /// Payload for CollectionNoteReportEvent. Both properties are plain settable values.
    /// </summary>
    public class ReportEventWrapper
    {      
        public ISequoiaEntity ReportPayload { get; set; }
        public ReportAction ReportAction { get; set; }

    }
}
